/*
 * Wraps a native text object that renders a string with a font reference, forwarding every call to
 * NeoSharpPINVOKE with the held pointer. Public constructors create a native text object the
 * wrapper owns; pointer getters return non-owning wrappers or null, while getColor returns an
 * owning Vector4. Dispose deletes the native object only while ownership is held, then runs
 * Object3d's Dispose.
 */
using NeoSharp;
using System;
using System.Runtime.InteropServices;

public class OText : Object3d {
  private HandleRef swigCPtr;

  /// <summary>
  /// Object3d receives the pointer converted by OText_SWIGUpcast; this class keeps the unconverted
  /// pointer for OText calls.
  /// </summary>
  internal OText(IntPtr cPtr, bool cMemoryOwn) : base(NeoSharpPINVOKE.OText_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public OText(SWIGTYPE_p_Neo__FontRef fontRef) : this(NeoSharpPINVOKE.new_OText__SWIG_0(SWIGTYPE_p_Neo__FontRef.getCPtr(fontRef)), true) {
  }

  /// <summary>
  /// The copy is owned by the new wrapper; a pending native exception from copying is rethrown
  /// here.
  /// </summary>
  public OText(OText text) : this(NeoSharpPINVOKE.new_OText__SWIG_1(OText.getCPtr(text)), true) {
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(OText obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OText() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before delete_OText, and the handle is zeroed, so repeated calls
  /// delete at most once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_OText(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override int getType() {
    int ret = NeoSharpPINVOKE.OText_getType(swigCPtr);
    return ret;
  }

  public void setFontRef(SWIGTYPE_p_Neo__FontRef fontRef) {
    NeoSharpPINVOKE.OText_setFontRef(swigCPtr, SWIGTYPE_p_Neo__FontRef.getCPtr(fontRef));
  }

  /// <summary>
  /// Returns null if no font pointer comes back; the wrapper does not own the font.
  /// </summary>
  public SWIGTYPE_p_Font getFont() {
    IntPtr cPtr = NeoSharpPINVOKE.OText_getFont(swigCPtr);
    SWIGTYPE_p_Font ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Font(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_Neo__FontRef getFontRef() {
    IntPtr cPtr = NeoSharpPINVOKE.OText_getFontRef(swigCPtr);
    SWIGTYPE_p_Neo__FontRef ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Neo__FontRef(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The managed string is marshalled to the native call; the native side decides how it is stored.
  /// </summary>
  public void setText(string text) {
    NeoSharpPINVOKE.OText_setText(swigCPtr, text);
  }

  public string getText() {
    string ret = NeoSharpPINVOKE.OText_getText(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Non-owning wrapper around the native vector of floats, or null when the native pointer is
  /// null.
  /// </summary>
  public SWIGTYPE_p_vectorT_float_t getLinesOffset() {
    IntPtr cPtr = NeoSharpPINVOKE.OText_getLinesOffset(swigCPtr);
    SWIGTYPE_p_vectorT_float_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_vectorT_float_t(cPtr, false);
    return ret;
  }

  public void setAlign(TEXT_ALIGN_MODES align) {
    NeoSharpPINVOKE.OText_setAlign(swigCPtr, (int)align);
  }

  /// <summary>
  /// The int from the native side is cast without validation, so an unknown value becomes an
  /// unnamed TEXT_ALIGN_MODES value.
  /// </summary>
  public TEXT_ALIGN_MODES getAlign() {
    TEXT_ALIGN_MODES ret = (TEXT_ALIGN_MODES)NeoSharpPINVOKE.OText_getAlign(swigCPtr);
    return ret;
  }

  public void setSize(float size) {
    NeoSharpPINVOKE.OText_setSize(swigCPtr, size);
  }

  public float getSize() {
    float ret = NeoSharpPINVOKE.OText_getSize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A pending exception raised natively, such as for a null vector, is rethrown after the call.
  /// </summary>
  public void setColor(Vector4 color) {
    NeoSharpPINVOKE.OText_setColor(swigCPtr, Vector4.getCPtr(color));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Vector4 is created with ownership true, so it is responsible for the native value it
  /// wraps.
  /// </summary>
  public Vector4 getColor() {
    Vector4 ret = new Vector4(NeoSharpPINVOKE.OText_getColor(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_Box3d getBoundingBox() {
    IntPtr cPtr = NeoSharpPINVOKE.OText_getBoundingBox(swigCPtr);
    SWIGTYPE_p_Box3d ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Box3d(cPtr, false);
    return ret;
  }

  public override void updateVisibility(OCamera camera) {
    NeoSharpPINVOKE.OText_updateVisibility(swigCPtr, OCamera.getCPtr(camera));
  }

}
