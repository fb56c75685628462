// Stand-in for the Unity engine API (no engine here): UnityEngine.UI and UnityEngine.EventSystems.UIBehaviour.
// The UI holds state only; no mesh is built or drawn (a test may run a mesh effect on its own VertexHelper).
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public partial struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }
}

namespace UnityEngine.EventSystems
{
    public abstract partial class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => isActiveAndEnabled;
    }
}

namespace UnityEngine.UI
{
    public abstract partial class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
        public RectTransform rectTransform => transform as RectTransform ?? gameObject.AddComponent<RectTransform>();

        /// <summary>Asks Unity to rebuild the mesh before the next draw; nothing is drawn here.</summary>
        public virtual void SetVerticesDirty() { }
    }

    public abstract partial class MaskableGraphic : Graphic { }

    public partial class TextGenerator
    {
        public int fontSizeUsedForBestFit { get; internal set; }
    }

    public partial class Text : MaskableGraphic
    {
        public virtual string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMaxSize { get; set; } = 40;
        public int resizeTextMinSize { get; set; } = 10;

        /// <summary>Nothing is measured here: best fit is taken to reach the largest size allowed.</summary>
        public TextGenerator cachedTextGenerator =>
            new TextGenerator { fontSizeUsedForBestFit = resizeTextForBestFit ? resizeTextMaxSize : fontSize };
    }

    public partial class Image : MaskableGraphic
    {
        float fill = 1f;
        public Sprite sprite { get; set; }
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
    }

    public partial class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public partial class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public partial class InputField : Selectable
    {
        public string text { get; set; } = "";
    }

    public partial class ScrollRect : UIBehaviour
    {
        public RectTransform content { get; set; }
    }

    public abstract partial class BaseMeshEffect : UIBehaviour
    {
        public Graphic graphic => GetComponent<Graphic>();
        public abstract void ModifyMesh(VertexHelper vh);
    }

    /// <summary>Vertices and triangle indices of a UI mesh.</summary>
    public partial class VertexHelper : IDisposable
    {
        readonly List<UIVertex> verts = new List<UIVertex>();
        readonly List<int> indices = new List<int>();

        public int currentVertCount => verts.Count;
        public int currentIndexCount => indices.Count;

        public void AddVert(UIVertex v) => verts.Add(v);
        public void AddTriangle(int idx0, int idx1, int idx2) { indices.Add(idx0); indices.Add(idx1); indices.Add(idx2); }

        /// <summary>One vertex per triangle corner, in triangle order.</summary>
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in indices) stream.Add(verts[i]);
        }

        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            for (int i = 0; i + 2 < verts.Count; i += 3)
            {
                int n = this.verts.Count;
                this.verts.Add(verts[i]); this.verts.Add(verts[i + 1]); this.verts.Add(verts[i + 2]);
                AddTriangle(n, n + 1, n + 2);
            }
        }

        public void Clear() { verts.Clear(); indices.Clear(); }
        public void Dispose() => Clear();
    }
}
