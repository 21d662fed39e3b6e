using UnityEngine;

public class Casino_Config : MonoBehaviour
{
    public static Casino_Config Inst;

    // A JSON string value prints with its quotes; every reader trims these.
    public char[] trim_char_arry = { '"' };

    void Awake()
    {
        Inst = this;
    }
}
