/*
 * Holds serialized settings and mesh references for a mesh preview and defines no behaviour of its
 * own.
 */
using UnityEngine;

[System.Serializable]
public class LODSystemPreview : MonoBehaviour {
	public Mesh sMesh;
	public bool isCalculated;
	public bool isPreview;
	public Mesh tmpMesh;
	public string tmpMeshName = "";

	public float ratio = 0.5f;
	public float smoothAngle = 45f;
	public UnityScript.Lang.Array selectedPos = new UnityScript.Lang.Array();
}
