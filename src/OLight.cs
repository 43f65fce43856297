/*
 * Wraps a native light object, forwarding every setter and getter to NeoSharpPINVOKE with the held
 * pointer. Ownership follows the same rule as the other Object3d wrappers: instances built by the
 * public constructors delete their native light on Dispose, while Dispose on a non-owning instance
 * only clears the handle. Colors come back as new Vector3 wrappers that own their native value,
 * unlike pointer getters elsewhere.
 */
using NeoSharp;
using System;
using System.Runtime.InteropServices;

public class OLight : Object3d {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by OLight_SWIGUpcast; this class keeps the
  /// unconverted one for OLight calls.
  /// </summary>
  internal OLight(IntPtr cPtr, bool cMemoryOwn) : base(NeoSharpPINVOKE.OLight_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public OLight() : this(NeoSharpPINVOKE.new_OLight__SWIG_0(), true) {
  }

  /// <summary>
  /// The copy is owned by the new wrapper; exceptions recorded during native copying are rethrown
  /// here.
  /// </summary>
  public OLight(OLight light) : this(NeoSharpPINVOKE.new_OLight__SWIG_1(OLight.getCPtr(light)), true) {
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(OLight obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OLight() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before delete_OLight so a repeated call cannot delete twice; the
  /// zeroed handle makes later calls skip the block.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_OLight(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override int getType() {
    int ret = NeoSharpPINVOKE.OLight_getType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enum travels to the native side as its int value.
  /// </summary>
  public void setLightType(LIGHT_TYPES lightType) {
    NeoSharpPINVOKE.OLight_setLightType(swigCPtr, (int)lightType);
  }

  /// <summary>
  /// The int is cast back without checking, so a native value outside LIGHT_TYPES yields an unnamed
  /// enum value rather than an error.
  /// </summary>
  public LIGHT_TYPES getLightType() {
    LIGHT_TYPES ret = (LIGHT_TYPES)NeoSharpPINVOKE.OLight_getLightType(swigCPtr);
    return ret;
  }

  public void castShadow(bool shadow) {
    NeoSharpPINVOKE.OLight_castShadow(swigCPtr, shadow);
  }

  public void setShadowQuality(uint shadowQuality) {
    NeoSharpPINVOKE.OLight_setShadowQuality(swigCPtr, shadowQuality);
  }

  public void setShadowBias(float shadowBias) {
    NeoSharpPINVOKE.OLight_setShadowBias(swigCPtr, shadowBias);
  }

  public void setShadowBlur(float shadowBlur) {
    NeoSharpPINVOKE.OLight_setShadowBlur(swigCPtr, shadowBlur);
  }

  public bool isCastingShadow() {
    bool ret = NeoSharpPINVOKE.OLight_isCastingShadow(swigCPtr);
    return ret;
  }

  public uint getShadowQuality() {
    uint ret = NeoSharpPINVOKE.OLight_getShadowQuality(swigCPtr);
    return ret;
  }

  public float getShadowBias() {
    float ret = NeoSharpPINVOKE.OLight_getShadowBias(swigCPtr);
    return ret;
  }

  public float getShadowBlur() {
    float ret = NeoSharpPINVOKE.OLight_getShadowBlur(swigCPtr);
    return ret;
  }

  public void setRadius(float radius) {
    NeoSharpPINVOKE.OLight_setRadius(swigCPtr, radius);
  }

  public float getRadius() {
    float ret = NeoSharpPINVOKE.OLight_getRadius(swigCPtr);
    return ret;
  }

  public void setIntensity(float intensity) {
    NeoSharpPINVOKE.OLight_setIntensity(swigCPtr, intensity);
  }

  /// <summary>
  /// The color is passed by pointer; a pending exception set by the native call, such as for a null
  /// vector, is rethrown here.
  /// </summary>
  public void setColor(Vector3 color) {
    NeoSharpPINVOKE.OLight_setColor(swigCPtr, Vector3.getCPtr(color));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getIntensity() {
    float ret = NeoSharpPINVOKE.OLight_getIntensity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Built with ownership true, so the returned Vector3 is responsible for the native value it
  /// wraps, unlike the non-owning wrappers returned by pointer getters.
  /// </summary>
  public Vector3 getColor() {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.OLight_getColor(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same ownership as getColor; a separate native result from the stored color.
  /// </summary>
  public Vector3 getFinalColor() {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.OLight_getFinalColor(swigCPtr), true);
    return ret;
  }

  public void setSpotAngle(float angle) {
    NeoSharpPINVOKE.OLight_setSpotAngle(swigCPtr, angle);
  }

  public void setSpotExponent(float exponent) {
    NeoSharpPINVOKE.OLight_setSpotExponent(swigCPtr, exponent);
  }

  public float getSpotAngle() {
    float ret = NeoSharpPINVOKE.OLight_getSpotAngle(swigCPtr);
    return ret;
  }

  public float getSpotExponent() {
    float ret = NeoSharpPINVOKE.OLight_getSpotExponent(swigCPtr);
    return ret;
  }

  public override void updateVisibility(OCamera camera) {
    NeoSharpPINVOKE.OLight_updateVisibility(swigCPtr, OCamera.getCPtr(camera));
  }
}
