/*
 * Drifts the material's _BumpMap offset. The timer grows by a fixed 0.01 per physics step, not by
 * elapsed time, so the speed follows the fixed timestep.
 */
using UnityEngine;

public class WaterControllerSimple : MonoBehaviour
{
    private Renderer rend;

    [SerializeField]
    private float _speedX;
    [SerializeField]
    private float _speedY = 0.23f;


    private float _timer;
    private float _Opacity = 1.0f;
    private float _Clamp = 1.0f;
    private Vector2 _uv_tile;

    private void Start()
    {
        rend = GetComponent<Renderer>();
        _uv_tile = rend.material.GetTextureScale("_BumpMap");
    }
    private void FixedUpdate()
    {
        // With x tiling 2 and speed 0.5, the x offset reaches about 2 after 400 steps and wraps
        // back near 0.
        _timer += 0.01f;
        float temp2 = ((_timer * _speedX)) % (_Clamp * _uv_tile.x);
        float temp3 = ((_timer * _speedY)) % (_Clamp * _uv_tile.y);
        float temp4 = ((_timer)) % (_Clamp * _uv_tile.y);
        rend.material.SetTextureOffset("_BumpMap", new Vector2(temp2, temp3));
    }

}
