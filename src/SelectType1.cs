/// <summary>
/// The level selector's pages.
/// </summary>
public class SelectType1 : PageSelect
{
}
