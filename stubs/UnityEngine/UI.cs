// Stand-in for the Unity engine's UI: an image that fades, a slider and a scrollbar that keep their values in range.
namespace UnityEngine.UI {

	public class Image : MonoBehaviour {
		public float alpha = 1;
		float from, to, duration, elapsed;

		/// <summary>The alpha moves evenly to the target over duration seconds.</summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) {
			from = this.alpha;
			to = alpha;
			this.duration = duration;
			elapsed = 0;
		}

		void Update() {
			if (elapsed < duration) {
				elapsed += Time.deltaTime;
				alpha = Mathf.Lerp(from, to, elapsed / duration);
			}
		}
	}

	public class Slider : Component {
		float current;
		public float minValue, maxValue = 1;
		public float value { get => current; set => current = Mathf.Clamp(value, minValue, maxValue); }
	}

	public class Scrollbar : Component {
		float current;
		public float value { get => current; set => current = Mathf.Clamp(value, 0, 1); }
	}
}
