/*
 * Ranks the running horses each frame by their distance to the finish-line object and writes that
 * order into the result cards. Card 0 holds the leader, whose number also sets
 * HR_First_HorseLine's label. _SET_Winner_Horse_Lable puts a given horse on card 0 and moves the
 * horse it displaces into the winner's old card.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class HR_Live_result_card : MonoBehaviour
{
    public static HR_Live_result_card Inst;
    [SerializeField] private TextMeshProUGUI Txt_name;
    [SerializeField] private Image Box_No_IMG;
    public int My_h_no;


    private void Start()
    {
        Inst = this;
    }

    public void SET_HIST_CARD_DATA(int indexNo)
    {
        My_h_no = indexNo;
        Txt_name.text = HR_Manager.Inst.Horse_Name_List[indexNo];
        Box_No_IMG.sprite = HR_Live_Result.Inst.Horse_No_color_sp[indexNo];
    }
}

public class HR_Live_Result : MonoBehaviour
{
    public static HR_Live_Result Inst;
    public List<HR_Live_result_card> Live_result_Card;
    public HR_Live_result_card Live_result_Card_Temp;
    public List<Sprite> Horse_No_color_sp;
    public GameObject Line_End_obj;

    private void Start()
    {
        Inst = this;
    }

    /// <summary>
    /// A scratch buffer in which only the first All_Hore_Animation.Count slots are sorted, so it
    /// holds up to 12 horses.
    /// </summary>
    public float[] Sorted_Distances = new float[12];

    void Update()
    {
        Live_Result_Refresh();
    }
    public void Live_Result_Refresh()
    {
        if (HR_Manager.Inst._All_Horse.activeSelf && HR_All_Horse_Move.Inst.Run_Move && HR_Manager.Inst.Live_Result_Searching)
        {


            for (int i = 0; i < HR_Manager.Inst.All_Hore_Animation.Count; i++)
            {
                float distance = Vector2.Distance(HR_Manager.Inst.All_Hore_Animation[i].transform.localPosition, Line_End_obj.transform.localPosition);
                HR_Manager.Inst.All_Hore_Animation[i].Win_Distance = distance;
                Sorted_Distances[i] = distance;
            }
            System.Array.Sort(Sorted_Distances, 0, HR_Manager.Inst.All_Hore_Animation.Count);

            // Each horse's rank is the index of its distance in the sorted buffer. With distances
            // 30, 10 and 20 for horses 1, 2 and 3, the order is 10, 20, 30, so horse 2 fills card
            // 0, horse 3 card 1 and horse 1 card 2. MyNo is 1-based and cards take a 0-based
            // index.
            for (int i = 0; i < HR_Manager.Inst.All_Hore_Animation.Count; i++)
            {
                for (int j = 0; j < HR_Manager.Inst.All_Hore_Animation.Count; j++)
                {
                    if (Sorted_Distances[j].Equals(HR_Manager.Inst.All_Hore_Animation[i].Win_Distance))
                    {
                        Live_result_Card[j].SET_HIST_CARD_DATA(HR_Manager.Inst.All_Hore_Animation[i].MyNo - 1);
                        if (j == 0)
                        {
                            HR_First_HorseLine.Inst.SHOW_LINE_LABLE(HR_Manager.Inst.All_Hore_Animation[i].MyNo - 1);
                        }
                    }
                }
            }
        }
    }

    public void _SET_Winner_Horse_Lable(int index)
    {
        for (int i = 0; i < Live_result_Card.Count; i++)
        {
            if (Live_result_Card[i].My_h_no == index)
            {

                Live_result_Card[i].SET_HIST_CARD_DATA(Live_result_Card[0].My_h_no);
            }
        }
        Live_result_Card[0].SET_HIST_CARD_DATA(index);
        HR_First_HorseLine.Inst.SHOW_LINE_LABLE(index);
    }
}
