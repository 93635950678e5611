/// <summary>
/// The publisher account whose games LoadMoreFun opens.
/// </summary>
public enum AccountName
{
    Default,
    JalvaNex,
    DorralorStudio,
    BrameFen,
    TalriZa,
    BrataLio,
    SelvaLin,
    RenbeBex,
    LorsaRex
}
