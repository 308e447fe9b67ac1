/*
 * Scrolls the material's _MainTex offset. Each physics step adds 0.01 to a timer, and each axis
 * offset is timer times speed, wrapped by that axis's tiling. With speed 0.23 and tiling 1, 500
 * steps give 1.15, which wraps to 0.15.
 */
using UnityEngine;

public class UVScroller : MonoBehaviour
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
        _uv_tile = rend.material.GetTextureScale("_MainTex");
    }
    private void FixedUpdate()
    {
        _timer += 0.01f;
        float temp2 = ((_timer * _speedX)) % (_Clamp * _uv_tile.x);
        float temp3 = ((_timer * _speedY)) % (_Clamp * _uv_tile.y);
        float temp4 = ((_timer)) % (_Clamp * _uv_tile.y);
        rend.material.SetTextureOffset("_MainTex", new Vector2(temp2, temp3));
    }

}
