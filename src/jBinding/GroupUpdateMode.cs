/*
 * Update modes that combine as bits; Both equals 3, which sets both single-direction flags.
 */
namespace solbeBex.Client.Presentation.jBinding
{
    public enum GroupUpdateMode
    {
        None = 0,
        UpdateTargetWhenGroupFromData = 1,
        UpdateTargetWhenGroupToData = 2,
        Both = UpdateTargetWhenGroupFromData | UpdateTargetWhenGroupToData
    }
}
