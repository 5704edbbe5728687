using UnityEngine;

/// <summary>
/// Plain data holder for a card's colour, value and owner index.
/// </summary>
public class componentCandV : MonoBehaviour
{

    public int color;//not editing in inspector, but accessing from other scripts
    public int value;//not editing in inspector, but accessing from other scripts
    public int player;//not editing in inspector, but accessing from other scripts

}
