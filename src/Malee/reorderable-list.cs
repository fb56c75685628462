/*
 * Provides an attribute that holds add, remove, drag and header-property options, and an abstract
 * serializable wrapper around a plain array. Add and Remove each build a new array, so the
 * instance returned by Array changes after every successful change.
 */
using UnityEngine;

namespace Malee
{
	using System;

	public class ReorderableAttribute : PropertyAttribute
	{
		public bool add;
		public bool remove;
		public bool draggable;
		public string headerNameProperty;
		
		/// <summary>
		/// The no-argument form turns on add, remove and dragging, with no header property.
		/// </summary>
		public ReorderableAttribute() : this (null) { }

		public ReorderableAttribute(string headerNameProperty) : this (true, true, true, headerNameProperty) { }

		public ReorderableAttribute(bool add, bool remove, bool draggable, string headerNameProperty = null)
		{
			this.add = add;
			this.remove = remove;
			this.draggable = draggable;
			this.headerNameProperty = headerNameProperty;
		}
	}

	/**  A array is used to avoid Unity's array serialization problems **/
	[Serializable]
	public abstract class ReorderableArray<T> {

		[SerializeField] int id;
		[SerializeField] T[] array = new T[0];

		public ReorderableArray() : this (0) {}

		public ReorderableArray(int length) {
			array = new T[length];
		}

		/** Array property methods. */
		
		public T this[int index] {
			get {
				return array[index];
			}
			set {
				array[index] = value;
			}
		}
		
		public int Length {
			get {
				return array.Length;
			}
		}

		public T[] Array {
			get {
				return array;
			}
		}

		/** Helper methods. */

		public void Add(T value) {
		
			System.Array.Resize(ref array, array.Length + 1);

			array[array.Length - 1] = value;
		}

		public void Remove(T value) {

			// IndexOf uses the element type's default equality, so only the first matching item is
			// removed; a value that is not found leaves the array untouched.
			int index = System.Array.IndexOf(array, value);

			if(index >= 0) {

				int length = array.Length;

				T[] newArray = new T[length - 1];

				System.Array.Copy(array, newArray, index);

				// Shifts the tail after index down by one. For example, removing index 1 of
				// [a,b,c] copies a, then c, giving [a,c].
				System.Array.Copy(array, index + 1, newArray, index, length - (index + 1));

				array = newArray;
			}
		}
	}
}
