using TangramLib.dbmodel;

namespace TangramAppServer.EosFap;

/// <summary>
/// A received invoice: head, VAT and prepayment rows and the e-invoice lines.
/// </summary>
public class FapModel
{
    public readonly FAP Head = new();
    public readonly List<FAPROZUCT> Rows = new();
    public readonly List<FAPITEMS> Items = new();

    /// <summary>
    /// For example "PF/25000001 dodávateľ 2020123456, faktúra FA-7".
    /// </summary>
    public override string ToString() => $"{Head.df}/{Head.faktc} dodávateľ {Head.firma}, faktúra {Head.faktdod}";
}
