/*
 * Outlines a UI graphic by drawing eight tinted copies of its mesh shifted toward the four corners
 * and sides, with the untouched geometry last so it renders on top; setters mark vertices dirty to
 * rerun ModifyMesh.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NicerOutline : BaseMeshEffect
{
	[SerializeField]
	private Color m_EffectColor = new Color( 0f, 0f, 0f, 0.5f );

	[SerializeField]
	private Vector2 m_EffectDistance = new Vector2( 1f, -1f );

	[SerializeField]
	private bool m_UseGraphicAlpha = true;

	public Color effectColor
	{
		get     { return m_EffectColor; }
		set     {
			m_EffectColor = value;
			if( graphic != null )
				graphic.SetVerticesDirty();
		}
	}

	public Vector2 effectDistance
	{
		get     { return m_EffectDistance; }
		set
		{
			// Each axis is clamped to -600..600, so (900, -1) is stored as (600, -1).
			if( value.x > 600f ) value.x = 600f;
			if( value.x < -600f ) value.x = -600f;
			if( value.y > 600f ) value.y = 600f;
			if( value.y < -600f ) value.y = -600f;

			// An unchanged value skips the mesh rebuild.
			if( m_EffectDistance == value )
				return;

			m_EffectDistance = value;

			if( graphic != null )
				graphic.SetVerticesDirty();
		}
	}

	public bool useGraphicAlpha
	{
		get     { return m_UseGraphicAlpha; }
		set     {
			m_UseGraphicAlpha = value;
			if( graphic != null )
				graphic.SetVerticesDirty();
		}
	}

	/// <summary>
	/// For each vertex in start..end, appends an untouched copy and overwrites the original slot
	/// with the shifted, tinted shadow.
	/// </summary>
	protected void ApplyShadowZeroAlloc( List<UIVertex> verts, Color32 color, int start, int end, float x, float y )
	{
		UIVertex vt;

		var neededCpacity = verts.Count * 2;
		if( verts.Capacity < neededCpacity )
			verts.Capacity = neededCpacity;

		for( int i = start; i < end; ++i )
		{
			vt = verts[ i ];
			verts.Add( vt );

			Vector3 v = vt.position;
			v.x += x;//podesava se x duzina sencenja
			v.y += y;//podesava se y duzina sencenja
			vt.position = v;
			var newColor = color;
			// Shadow alpha scales with the vertex alpha: effect alpha 128 stays 128 on an opaque
			// vertex and becomes 0 on a transparent one.
			if( m_UseGraphicAlpha )
				newColor.a = (byte)( ( newColor.a * verts[ i ].color.a ) / 255 );
			vt.color = newColor;
			verts[ i ] = vt;
		}
	}

	protected void ApplyShadow( List<UIVertex> verts, Color32 color, int start, int end, float x, float y )
	{
		var neededCpacity = verts.Count * 2;
		if( verts.Capacity < neededCpacity )
			verts.Capacity = neededCpacity;

		ApplyShadowZeroAlloc( verts, color, start, end, x, y );
	}

	public override void ModifyMesh( VertexHelper vh )
	{
		if( !IsActive() )
			return;

		var verts = new List<UIVertex>();
		vh.GetUIVertexStream( verts );

		var text = GetComponent<Text>();
		var best_fit_adjustment = 1f;
		// Under best fit the offset shrinks with the chosen size: size 20 with maximum 41 gives
		// 20/40 = 0.5, so (1, -1) becomes (0.5, -0.5).
		if( text && text.resizeTextForBestFit )
			best_fit_adjustment = (float)text.cachedTextGenerator.fontSizeUsedForBestFit / ( text.resizeTextMaxSize - 1 );

		var dx = effectDistance.x * best_fit_adjustment;
		var dy = effectDistance.y * best_fit_adjustment;

		// Each pass shadows the untouched copies the previous pass appended and appends fresh
		// ones, so N vertices end as eight shadow blocks plus the original block, 9N in all.
		int start = 0;
		int end = verts.Count;
		ApplyShadow( verts, effectColor, start, verts.Count, dx, dy );

		start = end;
		end = verts.Count;
		ApplyShadow( verts, effectColor, start, verts.Count, dx, -dy );

		start = end;
		end = verts.Count;
		ApplyShadow( verts, effectColor, start, verts.Count, -dx, dy );

		start = end;
		end = verts.Count;
		ApplyShadow( verts, effectColor, start, verts.Count, -dx, -dy );

		start = end;
		end = verts.Count;
		ApplyShadow( verts, effectColor, start, verts.Count, dx, 0 );

		start = end;
		end = verts.Count;
		ApplyShadow( verts, effectColor, start, verts.Count, -dx, 0 );

		start = end;
		end = verts.Count;
		ApplyShadow( verts, effectColor, start, verts.Count, 0, dy );

		start = end;
		end = verts.Count;
		ApplyShadow( verts, effectColor, start, verts.Count, 0, -dy );

		vh.Clear();
		vh.AddUIVertexTriangleStream( verts );
	}
}
