using UnityEngine;

/// <summary>
/// Busy overlay shown while a request waits for its reply.
/// </summary>
public class PreeLoader : MonoBehaviour
{
    public static PreeLoader Inst;
    [SerializeField] private GameObject Loader_Panel;

    void Awake()
    {
        Inst = this;
    }

    public void Show()
    {
        Loader_Panel.SetActive(true);
    }

    public void Stop_Loader()
    {
        Loader_Panel.SetActive(false);
    }
}
