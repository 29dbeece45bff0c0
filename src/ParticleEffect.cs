/*
 * Empty abstract MonoBehaviour giving particle effect components a shared base type with no
 * members.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Easing;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

public abstract class ParticleEffect : MonoBehaviour
{
}
