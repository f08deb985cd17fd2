using UnityEngine;

/// <summary>
/// A paged selector: maxPage pages, nowPage the current one (0-based).
/// </summary>
public class PageSelect : MonoBehaviour
{
    public int maxPage;
    public int nowPage;
}
