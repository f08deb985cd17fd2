// Stand-in for WelbeVel's more-games screen (the maker's cross-promotion, not rebuilt): Show logs that it opened.
using UnityEngine;

namespace WelbeVel.MoreGames
{
    public class MoreGamesManager
    {
        public bool shown;

        public void Show()
        {
            shown = true;
            Debug.Log("MoreGamesManager: more games opened");
        }
    }
}
