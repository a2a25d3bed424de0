/*
 * A registry of toggleable objects. areMultipleObjectsActive counts the registered objects that
 * are active in the hierarchy and returns true as soon as it finds a second one.
 */
using UnityEngine;

public class ObjectToggleManager : MonoBehaviour {

	private System.Collections.Generic.List<GameObject> managedObjects
		= new System.Collections.Generic.List<GameObject>();

	public void addObjectToManagedObjects( GameObject newObject )
	{
		managedObjects.Add (newObject);
	}
	public bool areMultipleObjectsActive()
	{
		int count = 0;
		foreach (GameObject item in this.managedObjects)
		{
			if (item.activeInHierarchy)
			{
				count++;
				if (count > 1)
				{
					return true;
				}
			}
		}
		return false;
	}
}
