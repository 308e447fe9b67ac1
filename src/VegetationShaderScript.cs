/*
 * Sways vegetation by scaling the Wind vector with a sine of real time each frame and writing it
 * to the material's "_WindDir" property.
 */
using UnityEngine;

public class VegetationShaderScript : MonoBehaviour
{
    public bool DoubleSinus;
    private Material _targetMaterial;
    public Vector4 Wind = new Vector4(0.85f, 0.075f, 0.4f, 0.5f);
    public float WindFrequency = 0.75f;

    private void Start()
    {
        _targetMaterial = GetComponent<Renderer>().material;
        _targetMaterial.SetVector("_WindDir", Wind);
    }

    private void Update()
    {
        var appliedWind = Wind;

        // Averaging two sines at slightly different frequencies keeps the factor within -1 to 1
        // and makes the sway pulse irregularly.
        if (DoubleSinus)
            appliedWind = Wind * ((Mathf.Sin(Time.realtimeSinceStartup * WindFrequency) + Mathf.Sin(Time.realtimeSinceStartup * WindFrequency * 0.975f)) * 0.5f);
        else
            appliedWind = Wind * Mathf.Sin(Time.realtimeSinceStartup * WindFrequency);

        _targetMaterial.SetVector("_WindDir", appliedWind);
    }
}
