/*
 * Declares marker attributes for Spine inspector fields, including a data-field base.
 */
using UnityEngine;

namespace Spine.Unity {
	public abstract class SpineAttributeBase : PropertyAttribute {
		public string dataField = string.Empty;
		public string startsWith = string.Empty;
	}

	public class SpineAtlasRegion : PropertyAttribute {}
}
