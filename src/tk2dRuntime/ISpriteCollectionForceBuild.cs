/*
 * Declares a check for use of a given sprite collection, plus ForceBuild.
 */
using UnityEngine;

namespace tk2dRuntime 
{
	// Just sprite collection
	public interface ISpriteCollectionForceBuild
	{
		bool UsesSpriteCollection( tk2dSpriteCollectionData spriteCollection );
		void ForceBuild();
	}
}
