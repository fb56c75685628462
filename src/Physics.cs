/*
 * Wraps four Raycast overloads with versions that check Konstante.Chartboost: while it is set,
 * each logs a message and reports no hit, otherwise it returns UnityEngine.Physics.Raycast's
 * result, so code calling this class sees clicks blocked while the flag is on.
 */
using System.Runtime.CompilerServices;
using UnityEngine;


	public class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			if (Konstante.Chartboost) {
				Debug.Log( "blokiran klik zbog chartboost");
				// The real cast still runs because C# requires the out parameter hitInfo to be
				// assigned before returning; its result is discarded.
				UnityEngine.Physics.Raycast(ray, out hitInfo, maxDistance);
				return false;
			}
			return UnityEngine.Physics.Raycast(ray, out hitInfo, maxDistance);
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			if (Konstante.Chartboost) {
				Debug.Log( "blokiran klik zbog chartboost");
				UnityEngine.Physics.Raycast(ray, out hitInfo);
				return false;
			}
			return UnityEngine.Physics.Raycast(ray, out hitInfo);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			if (Konstante.Chartboost) {
				Debug.Log( "blokiran klik zbog chartboost");
				UnityEngine.Physics.Raycast(origin, direction, out hitInfo);
				return false;
			}
			return UnityEngine.Physics.Raycast(origin, direction, out hitInfo);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			if (Konstante.Chartboost) {
				Debug.Log( "blokiran klik zbog chartboost");
				UnityEngine.Physics.Raycast(origin, direction, out hitInfo, maxDistance, layerMask);
				return false;
			}
			return UnityEngine.Physics.Raycast(origin, direction, out hitInfo, maxDistance, layerMask);
		}
	}
