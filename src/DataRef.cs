/*
 * Wraps a native data reference by handle; clear, destroy, update and getType each pass that
 * handle to a native call. An owning wrapper deletes the native object once, from Dispose or the
 * finalizer, and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the engine's data references, such as TextureRef.
/// </summary>
public class DataRef : IDisposable {
  /// <summary>
  /// Zeroed by Dispose, so any call made after that passes a zero handle to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected, so a derived wrapper can clear it before this Dispose runs and prevent a second
  /// delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal DataRef(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DataRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DataRef() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_DataRef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void clear() {
    NeoSharpPINVOKE.DataRef_clear(swigCPtr);
  }

  public virtual void destroy() {
    NeoSharpPINVOKE.DataRef_destroy(swigCPtr);
  }

  public virtual void update() {
    NeoSharpPINVOKE.DataRef_update(swigCPtr);
  }

  /// <summary>
  /// Virtual: a call through a DataRef reference still reaches a derived override.
  /// </summary>
  public virtual int getType() {
    return NeoSharpPINVOKE.DataRef_getType(swigCPtr);
  }
}
