// Stand-in for the Spine runtime: the skeleton keeps the animation set on each track; nothing is drawn.
using System.Collections.Generic;

namespace Spine
{
    public class AnimationState
    {
        public Dictionary<int, string> m_Tracks = new Dictionary<int, string>();

        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            m_Tracks[trackIndex] = animationName;
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : UnityEngine.MonoBehaviour
    {
        public AnimationState state = new AnimationState();

        public void Initialize(bool overwrite)
        {
            if (overwrite)
            {
                state = new AnimationState();
            }
        }

        public void ClearState()
        {
            state.m_Tracks.Clear();
        }
    }
}
