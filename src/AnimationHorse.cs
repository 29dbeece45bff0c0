/*
 * Adds no members, so all behavior comes from AnimationAbstract.
 */
using UnityEngine;
using DG.Tweening;

public class AnimationHorse : AnimationAbstract
{

}
