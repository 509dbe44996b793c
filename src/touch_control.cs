/*
 * Declares a seven-value control-state enum and a three-value axis enum.
 */
using UnityEngine;

public enum ControlState { WaitingForFirstTouch, WaitingForSecondTouch, MovingCharacter, WaitingForMovement, ZoomingCamera, RotatingCamera, WaitingForNoFingers };
public enum ConstraintAxis { X, Y, Z };
