/*
 * Declares two blend modes with fixed numbers: Screen 0, Add 1.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum BloomScreenBlendMode
    {
        Screen = 0,
        Add = 1,
    }
}
