// Stand-in for the Unity engine API (no engine here): Transform (hierarchy, local and world position, rotation and
// scale), RectTransform (UI layout values) and Space. The hierarchy itself is kept on the GameObjects.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps each transform's local position, rotation and scale, and gets world values by walking
    /// the parent chain stored on the GameObjects. Hierarchy calls (parent, sibling order, Find)
    /// edit those GameObjects' child lists, or the engine's root list for a transform with no
    /// parent, and SetParent activates or deactivates the object when the move changes
    /// activeInHierarchy. RectTransform adds UI layout values on top of the local position.
    /// </summary>
    public enum Space { World = 0, Self = 1 }

    public partial class Transform : Component, IEnumerable
    {
        internal Vector3 m_LocalPosition = Vector3.zero;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        Transform ParentT => m_GameObject?.m_Parent?.m_Transform;

        public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
        public Quaternion localRotation { get => m_LocalRotation; set => m_LocalRotation = value.normalized; }
        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }
        public Vector3 localEulerAngles { get => m_LocalRotation.eulerAngles; set => m_LocalRotation = Quaternion.Euler(value); }

        public Vector3 position
        {
            get { Transform p = ParentT; return p == null ? m_LocalPosition : p.TransformPoint(m_LocalPosition); }
            set { Transform p = ParentT; m_LocalPosition = p == null ? value : p.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { Transform p = ParentT; return p == null ? m_LocalRotation : p.rotation * m_LocalRotation; }
            set { Transform p = ParentT; m_LocalRotation = (p == null ? value : Quaternion.Inverse(p.rotation) * value).normalized; }
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        /// <summary>
        /// Multiplies the scales axis by axis and ignores rotation, so under a rotated, unevenly
        /// scaled parent this can differ from Unity, which takes lossyScale from the whole world
        /// matrix.
        /// </summary>
        public Vector3 lossyScale { get { Transform p = ParentT; return p == null ? m_LocalScale : Vector3.Scale(p.lossyScale, m_LocalScale); } }

        public Vector3 forward { get => rotation * Vector3.forward; set => rotation = LookRotation(value); }
        public Vector3 up => rotation * Vector3.up;
        public Vector3 right => rotation * Vector3.right;

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = m_LocalRotation * Vector3.Scale(m_LocalScale, p) + m_LocalPosition;
            Transform parent = ParentT;
            return parent == null ? v : parent.TransformPoint(v);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Transform parent = ParentT;
            Vector3 v = Quaternion.Inverse(m_LocalRotation) * ((parent == null ? p : parent.InverseTransformPoint(p)) - m_LocalPosition);
            return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
        }
        public Vector3 TransformDirection(Vector3 d) => rotation * d;
        public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;
        static float Div(float a, float b) => b == 0f ? 0f : a / b;

        public void Translate(Vector3 translation) => Translate(translation, Space.Self);
        public void Translate(Vector3 translation, Space relativeTo) => position += relativeTo == Space.World ? translation : TransformDirection(translation);
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z), Space.Self);
        public void Translate(float x, float y, float z, Space relativeTo) => Translate(new Vector3(x, y, z), relativeTo);
        public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRotation = m_LocalRotation * q;
            else rotation = q * rotation;
        }
        public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) => Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
        public void LookAt(Transform target) => LookAt(target.position);
        public void LookAt(Vector3 worldPosition) { if (worldPosition != position) rotation = LookRotation(worldPosition - position); }
        static Quaternion LookRotation(Vector3 f)
        {
            f = f.normalized;
            Quaternion yaw = Quaternion.Euler(0f, Mathf.Atan2(f.x, f.z) * Mathf.Rad2Deg, 0f);
            return yaw * Quaternion.Euler(-Mathf.Asin(Mathf.Clamp(f.y, -1f, 1f)) * Mathf.Rad2Deg, 0f, 0f);
        }

        // ---- hierarchy ----
        public Transform parent { get => ParentT; set => SetParent(value, true); }
        public Transform root { get { GameObject g = m_GameObject; while (g.m_Parent != null) g = g.m_Parent; return g.m_Transform; } }
        public int childCount => m_GameObject.m_Children.Count;
        public Transform GetChild(int index) => m_GameObject.m_Children[index].m_Transform;
        public IEnumerator GetEnumerator()
        {
            foreach (GameObject child in m_GameObject.m_Children.ToArray()) yield return child.m_Transform;
        }
        public bool IsChildOf(Transform parent)
        {
            for (GameObject g = m_GameObject; g != null; g = g.m_Parent) if (g == parent.m_GameObject) return true;
            return false;
        }
        public int GetSiblingIndex() => Siblings().IndexOf(m_GameObject);
        public void SetSiblingIndex(int index)
        {
            List<GameObject> list = Siblings();
            list.Remove(m_GameObject);
            list.Insert(Mathf.Clamp(index, 0, list.Count), m_GameObject);
        }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        List<GameObject> Siblings() => m_GameObject.m_Parent?.m_Children ?? Engine.s_Roots;

        /// <summary>A child by name, or a descendant by a "a/b" path relative to this transform (inactive ones too).</summary>
        public Transform Find(string n)
        {
            if (n == null) return null;
            return FindPath(m_GameObject, n.Split('/'), 0)?.m_Transform;
        }
        static GameObject FindPath(GameObject from, string[] parts, int i)
        {
            if (i == parts.Length) return from;
            if (parts[i].Length == 0) return FindPath(from, parts, i + 1);
            foreach (GameObject child in from.m_Children)
            {
                if (child.m_Destroyed || child.m_Name != parts[i]) continue;
                GameObject found = FindPath(child, parts, i + 1);
                if (found != null) return found;
            }
            return null;
        }

        public void SetParent(Transform parent) => SetParent(parent, true);
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            GameObject go = m_GameObject;
            bool was = go.activeInHierarchy;
            SetParentSilently(parent, worldPositionStays);
            if (!was && go.activeInHierarchy) Engine.Activate(go);
            else if (was && !go.activeInHierarchy) Engine.Deactivate(go);
        }
        internal void SetParentSilently(Transform parent, bool worldPositionStays)
        {
            GameObject go = m_GameObject, np = parent == null ? null : parent.m_GameObject;
            if (np == go.m_Parent) return;
            for (GameObject g = np; g != null; g = g.m_Parent)
                if (g == go) { Debug.LogError("Cannot make " + go.name + " a child of itself or of its own child."); return; }
            Vector3 p = position, s = lossyScale; Quaternion r = rotation;
            int scene = root.m_GameObject.m_Scene;
            if (go.m_Parent != null) go.m_Parent.m_Children.Remove(go); else Engine.s_Roots.Remove(go);
            go.m_Parent = np;
            if (np != null) np.m_Children.Add(go); else { Engine.s_Roots.Add(go); go.m_Scene = scene; }
            if (!worldPositionStays) return;
            position = p; rotation = r;
            Vector3 ps = np == null ? Vector3.one : np.m_Transform.lossyScale;
            m_LocalScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
        }
    }

    /// <summary>UI layout values. Anchors stay together at the parent's centre, so the anchored position is the
    /// local position and the rectangle's size is sizeDelta.</summary>
    public partial class RectTransform : Transform
    {
        /// <summary>
        /// The anchors are stored, but no other member here reads them: rect, offsets and
        /// anchoredPosition behave as if both anchors sat at the centre, unlike Unity, where spread
        /// anchors add part of the parent's size to the rectangle.
        /// </summary>
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        public Vector2 anchoredPosition
        {
            get => new Vector2(m_LocalPosition.x, m_LocalPosition.y);
            set { m_LocalPosition.x = value.x; m_LocalPosition.y = value.y; }
        }
        public Vector3 anchoredPosition3D { get => m_LocalPosition; set => m_LocalPosition = value; }
        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);
        public Vector2 offsetMin
        {
            get => anchoredPosition - Vector2.Scale(sizeDelta, pivot);
            set
            {
                Vector2 d = value - offsetMin;
                sizeDelta -= d;
                anchoredPosition += Vector2.Scale(d, Vector2.one - pivot);
            }
        }
        public Vector2 offsetMax
        {
            get => anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot);
            set
            {
                Vector2 d = value - offsetMax;
                sizeDelta += d;
                anchoredPosition += Vector2.Scale(d, pivot);
            }
        }
        public void SetSizeWithCurrentAnchors(RectTransform.Axis axis, float size)
        {
            if (axis == Axis.Horizontal) sizeDelta = new Vector2(size, sizeDelta.y); else sizeDelta = new Vector2(sizeDelta.x, size);
        }
        public enum Axis { Horizontal = 0, Vertical = 1 }
    }
}
