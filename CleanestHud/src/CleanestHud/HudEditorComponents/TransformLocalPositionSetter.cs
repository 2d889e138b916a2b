using System.Collections;
using UnityEngine;

namespace CleanestHud.HudEditorComponents
{
    /// <summary>
    /// Moves its transform a frame later, after the game has placed it.
    /// </summary>
    internal class TransformLocalPositionSetter : MonoBehaviour
    {
        internal void SetNewLocalPositionForSetterDelayed(Vector3 newLocalPosition)
        {
            StartCoroutine(SetLocalPositionDelayed(newLocalPosition));
        }

        private IEnumerator SetLocalPositionDelayed(Vector3 newLocalPosition)
        {
            yield return null;
            transform.localPosition = newLocalPosition;
        }
    }
}
