using UnityEngine;

public class tongue_attack : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Unity calls no method by this name, so it never runs.
    /// </summary>
    void OnTriggerE2D(Collider2D other)
    {
        int OTHERLAYER = other.gameObject.layer;
        int LAYERENEMY = LayerMask.NameToLayer("Enemy");
    }
}
