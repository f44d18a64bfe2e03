// Stand-in for DOTween (DG.Tweening), not the package: only the members that the project calls.
// A tween reads its start value on its first frame and moves linearly with the stand-in engine's frames.
using System;
using UnityEngine;

namespace DG.Tweening {
	public class Tween {
		private readonly Func<Action<float>> _begin;
		private readonly float _duration;
		private Action<float> _apply;
		private float _elapsed;
		private bool _playing = true;
		private Action _onStart;
		private Action _onComplete;

		internal Tween(Func<Action<float>> begin, float duration) {
			_begin = begin;
			_duration = duration;
			Engine.FrameEnded += Step;
		}

		public bool IsPlaying() {
			return _playing;
		}

		public void Kill() {
			_playing = false;
			Engine.FrameEnded -= Step;
		}

		public Tween OnStart(Action action) {
			_onStart = action;
			return this;
		}

		public Tween OnComplete(Action action) {
			_onComplete = action;
			return this;
		}

		private void Step() {
			if (_apply == null) {
				_apply = _begin();
				if (_onStart != null) _onStart();
			}
			_elapsed += Time.deltaTime;
			bool done = _elapsed + 0.0001f >= _duration;
			_apply(done ? 1f : _elapsed / _duration);
			if (!done) return;
			Kill();
			if (_onComplete != null) _onComplete();
		}
	}

	public static class DOTween {
		public static Tween To(Func<float> getter, Action<float> setter, float endValue, float duration) {
			return new Tween(() => {
				float start = getter();
				return progress => setter(start + (endValue - start) * progress);
			}, duration);
		}
	}

	public static class ShortcutExtensions {
		public static Tween DOLocalMove(this Transform target, Vector3 endValue, float duration) {
			return new Tween(() => {
				Vector3 start = target.localPosition;
				return progress => target.localPosition = Vector3.Lerp(start, endValue, progress);
			}, duration);
		}
	}
}
