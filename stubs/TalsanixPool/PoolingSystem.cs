// Stand-in for the TalsanixPool pooling library: inactive copies of a prefab handed out and
// taken back. Only the members that the game's scripts call. Not the library's code.
using System.Collections.Generic;
using UnityEngine;

namespace TalsanixPool
{
	public class PoolingSystem<T> where T : GameObject
	{
		readonly T prefab;
		readonly GameObject parent;
		readonly List<T> free = new List<T>();

		public PoolingSystem(T prefab, int count, GameObject parent)
		{
			this.prefab = prefab;
			this.parent = parent;
			for (int i = 0; i < count; i++)
				ReleaseElement(Make(), false);
		}

		T Make()
		{
			T element = (T)Object.Instantiate(prefab);
			element.transform.parent = parent.transform;
			return element;
		}

		public T GetElement()
		{
			T element = free.Count > 0 ? free[0] : Make();
			free.Remove(element);
			element.SetActive(true);
			return element;
		}

		// The flag is the caller's; this stand-in always keeps the element for reuse.
		public void ReleaseElement(T element, bool flag)
		{
			element.SetActive(false);
			free.Add(element);
		}
	}
}
