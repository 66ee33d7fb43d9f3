// Swaps the renderers' materials for its own material (Begin) and puts the old ones back (End).
using UnityEngine;

public class ChangeMat : MonoBehaviour
{
	public Material material;
	public Renderer[] renderers;
	private Material[][] old;

	public void Begin()
	{
		if (old != null)
		{
			return;
		}
		old = new Material[renderers.Length][];
		for (int i = 0; i < renderers.Length; i++)
		{
			old[i] = renderers[i].materials;
			Material[] m = new Material[old[i].Length];
			for (int j = 0; j < m.Length; j++)
			{
				m[j] = material;
			}
			renderers[i].materials = m;
		}
	}

	public void End()
	{
		if (old == null)
		{
			return;
		}
		for (int i = 0; i < renderers.Length; i++)
		{
			renderers[i].materials = old[i];
		}
		old = null;
	}
}
