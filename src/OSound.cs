/*
 * Pairs an OSound pointer with the Object3d base, which gets the upcast pointer. Dispose deletes
 * through the OSound pointer when owned and clears the inherited ownership flag so the base won't
 * delete again. It then calls the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A sound source placed in a scene; Scene.addNewSound creates it.
/// </summary>
public class OSound : Object3d {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base and this wrapper point at one native object.
  /// </summary>
  internal OSound(IntPtr cPtr, bool cMemoryOwn) : base(NeoSharpPINVOKE.OSound_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OSound obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OSound() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_OSound(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}
