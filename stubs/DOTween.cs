// Stand-in for DOTween (DG.Tweening): with no frames, a tween sets its end value at once and
// keeps its loop setting.
using UnityEngine;

namespace DG.Tweening
{
    public enum LoopType { Restart, Yoyo, Incremental }

    public class Tweener
    {
        public int loops = 1;
        public LoopType loopType;
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            target.localScale = endValue;
            return new Tweener();
        }

        public static T SetLoops<T>(this T tween, int loops, LoopType loopType) where T : Tweener
        {
            tween.loops = loops;
            tween.loopType = loopType;
            return tween;
        }
    }
}
