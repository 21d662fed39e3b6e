/// <summary>
/// The last ten results along the top of the Fun Target table.
/// </summary>
public class Fun_History : Table_History
{
    public static Fun_History Inst;
    private void Awake() { Inst = this; }
}
