using System;

/// <summary>
/// The logged-in retailer, filled from the AppLunchDetails reply and kept in GS across scenes.
/// </summary>
[Serializable]
public class UserData
{
    public string Id = "";
    public string Name = "";
    public double TotalChips;
    public double WonChips;
    public string CurrentTableId = "";
}
