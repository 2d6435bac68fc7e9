using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour
{
    public string sortingLayerName;
    public int sortOrder;
    /// <summary>
    /// Puts the particle renderer on the named sorting layer and order so it sorts among sprites.
    /// </summary>
    void Start()
    {
       
        // make the sorting layer
        gameObject.GetComponent<Renderer>().sortingLayerName = sortingLayerName;

        //Set the sorting order
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = sortOrder;
    }
}
