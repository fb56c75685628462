// Stand-in for the Unity engine API (no engine here): renderers, TextMesh, Canvas and RenderSettings. They hold
// state only; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// State a component owns that a field-by-field copy of the component (Instantiate) must not share with the
    /// original: the copy makes its own at first use.
    /// </summary>
    sealed class Owned<T> where T : class
    {
        public readonly object owner;
        public readonly T value;
        public Owned(object owner, T value) { this.owner = owner; this.value = value; }

        public static T Get(ref Owned<T> slot, object owner, Func<T> make, Func<T, T> copy)
        {
            if (slot == null || slot.owner != owner) slot = new Owned<T>(owner, slot == null ? make() : copy(slot.value));
            return slot.value;
        }
    }

    public partial class Renderer : Component
    {
        // sharedMaterials set from outside have no owner; .material(s) then makes this renderer's own copies, as in Unity.
        Owned<Material[]> mats;

        public bool enabled { get; set; } = true;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }

        public Material[] sharedMaterials
        {
            get => mats == null ? new Material[0] : (Material[])mats.value.Clone();
            set => mats = new Owned<Material[]>(null, (Material[])value.Clone());
        }
        public Material sharedMaterial
        {
            get => mats != null && mats.value.Length > 0 ? mats.value[0] : null;
            set => sharedMaterials = new[] { value };
        }

        public Material[] materials
        {
            get => (Material[])Owned<Material[]>.Get(ref mats, this, () => new[] { new Material { name = "Default-Material (Instance)" } },
                m => Array.ConvertAll(m, x => x == null ? null : new Material(x) { name = x.name + " (Instance)" })).Clone();
            set => mats = new Owned<Material[]>(this, (Material[])value.Clone());
        }
        public Material material
        {
            get { Material[] m = materials; return m.Length > 0 ? m[0] : null; }
            set => materials = new[] { value };
        }
    }

    public partial class MeshRenderer : Renderer { }

    public partial class SkinnedMeshRenderer : Renderer
    {
        Owned<Dictionary<int, float>> weights;
        Dictionary<int, float> Weights => Owned<Dictionary<int, float>>.Get(ref weights, this, () => new Dictionary<int, float>(), w => new Dictionary<int, float>(w));

        public void SetBlendShapeWeight(int index, float value) => Weights[index] = value;
        public float GetBlendShapeWeight(int index) => Weights.TryGetValue(index, out float v) ? v : 0f;
    }

    public sealed partial class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed partial class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; }
        public float characterSize { get; set; } = 1f;
        public Color color { get; set; } = Color.white;
    }

    public sealed partial class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
    }

    public sealed partial class RenderSettings : Object
    {
        internal static readonly Color DefaultAmbientLight = new Color(0.212f, 0.227f, 0.259f, 1f);
        public static Color ambientLight { get; set; } = DefaultAmbientLight;
    }
}
