/*
 * Declares an empty subclass that inherits everything from AnimationAbstract unchanged.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ArabicSupport;

public class AnimationDaddy : AnimationAbstract
{

}
