/*
 * A sliced sprite that always reports the tiled sprite type.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
	public override UISprite.Type type { get { return Type.Tiled; } }
}
