/*
 * Declares two tweak levels with fixed numbers: Basic 0, Complex 1.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum TweakMode34
    {
        Basic = 0,
        Complex = 1,
    }
}
