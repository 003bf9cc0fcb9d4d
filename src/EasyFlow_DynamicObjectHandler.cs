/*
 * On Awake, if the component is enabled, adds an EasyflowObject to this object and to each child
 * that has a MeshFilter or a SkinnedMeshRenderer. An object with both gets two. Any exception is
 * swallowed, which silently skips the remaining additions.
 */
using UnityEngine;

public class EasyFlow_DynamicObjectHandler : MonoBehaviour
{
	void Awake()
	{
		if (this.enabled)
		{
			try
			{
				Component[] meshFilters = transform.GetComponentsInChildren<MeshFilter>();
				foreach (Component mF in meshFilters)
				{
					mF.gameObject.AddComponent<EasyflowObject>();
				}

				Component[] skinnedMeshRenderers = transform.GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (Component sMR in skinnedMeshRenderers)
				{
					sMR.gameObject.AddComponent<EasyflowObject>();
				}
			}
			catch { }
		}
	}

	void Start()
	{
	}
}
