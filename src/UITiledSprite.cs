/*
 * A sliced sprite whose type reports Tiled, so it renders tiled.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
	public override UISprite.Type type { get { return UISprite.Type.Tiled; } }
}
