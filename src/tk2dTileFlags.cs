/*
 * Combinable bit flags FlipX, FlipY and Rot90, in bits 24 to 26.
 */
using System;

[Flags]
public enum tk2dTileFlags
{
	None   	= 0,
	FlipX 	= 1 << 24, // 0x01000000
	FlipY 	= 1 << 25, // 0x02000000
	Rot90 	= 1 << 26, // 0x04000000
};
