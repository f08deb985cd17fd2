// Stand-in for the Zallalin SDK (the maker's ad and billing SDK): the base of components that get its answers.
using UnityEngine;

public class ZallalinComponent : MonoBehaviour
{
    public virtual void OnUnityVideoAdCompleted() { }
    public virtual void BuySucceeded() { }
}
