/*
 * Exposes a native mesh part to C#: index, vertex, normal, tangent, texture-coordinate and color
 * arrays, morphing and skin data, map channel offsets, displays and a bounding box. Every instance
 * method passes swigCPtr to a NeoSharpPINVOKE call. Pointer results are wrapped as borrowed, with
 * the ownership flag false, and a zero pointer comes back as null. The public constructor creates
 * and owns a native instance, which Dispose or the finalizer frees once.
 */
using NeoSharp;
using System;
using System.Runtime.InteropServices;

public class SubMesh : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for the native object; Dispose clears it before
  /// deleting so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object, so a pointer owned elsewhere
  /// must come in with false.
  /// </summary>
  internal SubMesh(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a fresh native instance and takes ownership of it by passing true.
  /// </summary>
  public SubMesh() : this(NeoSharpPINVOKE.new_SubMesh(), true) {
  }

  /// <summary>
  /// A null SubMesh becomes a zero handle, so native calls get a null pointer instead of a managed
  /// exception.
  /// </summary>
  internal static HandleRef getCPtr(SubMesh obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose if the caller never did; an explicit Dispose suppresses finalization, so this
  /// then never runs.
  /// </summary>
  ~SubMesh() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock on this instance keeps the ownership check, the delete and the handle reset from
    // interleaving with another Dispose on the same object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_SubMesh(swigCPtr);
        }
        // With the handle zeroed, a second Dispose skips the delete, and any later method call
        // passes a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void clearMorphingData() {
    NeoSharpPINVOKE.SubMesh_clearMorphingData(swigCPtr);
  }

  /// <summary>
  /// As with the other pointer-returning methods, the result is borrowed (ownership false), and a
  /// zero native pointer is returned as null rather than as a wrapper around zero.
  /// </summary>
  public SWIGTYPE_p_MorphingData createMorphingData() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_createMorphingData(swigCPtr);
    SWIGTYPE_p_MorphingData ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_MorphingData(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_MorphingData getMorphingData() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getMorphingData(swigCPtr);
    SWIGTYPE_p_MorphingData ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_MorphingData(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Pairs with createSkinData and getSkinData; after this call, the result getSkinData returns
  /// comes straight from native code, so check it for null.
  /// </summary>
  public void clearSkinData() {
    NeoSharpPINVOKE.SubMesh_clearSkinData(swigCPtr);
  }

  public SWIGTYPE_p_SkinData createSkinData() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_createSkinData(swigCPtr);
    SWIGTYPE_p_SkinData ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_SkinData(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_SkinData getSkinData() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getSkinData(swigCPtr);
    SWIGTYPE_p_SkinData ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_SkinData(cPtr, false);
    return ret;
  }

  public void clearIndices() {
    NeoSharpPINVOKE.SubMesh_clearIndices(swigCPtr);
  }

  public void clearVertices() {
    NeoSharpPINVOKE.SubMesh_clearVertices(swigCPtr);
  }

  public void clearNormals() {
    NeoSharpPINVOKE.SubMesh_clearNormals(swigCPtr);
  }

  public void clearTangents() {
    NeoSharpPINVOKE.SubMesh_clearTangents(swigCPtr);
  }

  public void clearTexCoords() {
    NeoSharpPINVOKE.SubMesh_clearTexCoords(swigCPtr);
  }

  public void clearColors() {
    NeoSharpPINVOKE.SubMesh_clearColors(swigCPtr);
  }

  /// <summary>
  /// The VAR_TYPES value crosses as its int; getIndicesType casts the returned int back, so both
  /// sides rely on the same enum numbering.
  /// </summary>
  public SWIGTYPE_p_void allocIndices(uint size, VAR_TYPES type) {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_allocIndices(swigCPtr, size, (int)type);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// size is a uint, so a negative count cannot be passed; the returned Color is a borrowed
  /// wrapper, or null on a zero pointer.
  /// </summary>
  public Color allocColors(uint size) {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_allocColors(swigCPtr, size);
    Color ret = (cPtr == IntPtr.Zero) ? null : new Color(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns the native pointer as a non-owning Vector3; allocNormals and allocTangents follow the
  /// same pattern for their own arrays.
  /// </summary>
  public Vector3 allocVertices(uint size) {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_allocVertices(swigCPtr, size);
    Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
    return ret;
  }

  public Vector3 allocNormals(uint size) {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_allocNormals(swigCPtr, size);
    Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
    return ret;
  }

  public Vector3 allocTangents(uint size) {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_allocTangents(swigCPtr, size);
    Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
    return ret;
  }

  public Vector2 allocTexCoords(uint size) {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_allocTexCoords(swigCPtr, size);
    Vector2 ret = (cPtr == IntPtr.Zero) ? null : new Vector2(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Each size getter returns the native value unchanged, and none of them checks it against the
  /// alloc call that set it.
  /// </summary>
  public uint getIndicesSize() {
    uint ret = NeoSharpPINVOKE.SubMesh_getIndicesSize(swigCPtr);
    return ret;
  }

  public uint getVerticesSize() {
    uint ret = NeoSharpPINVOKE.SubMesh_getVerticesSize(swigCPtr);
    return ret;
  }

  public uint getNormalsSize() {
    uint ret = NeoSharpPINVOKE.SubMesh_getNormalsSize(swigCPtr);
    return ret;
  }

  public uint getTangentsSize() {
    uint ret = NeoSharpPINVOKE.SubMesh_getTangentsSize(swigCPtr);
    return ret;
  }

  public uint getTexCoordsSize() {
    uint ret = NeoSharpPINVOKE.SubMesh_getTexCoordsSize(swigCPtr);
    return ret;
  }

  public uint getColorsSize() {
    uint ret = NeoSharpPINVOKE.SubMesh_getColorsSize(swigCPtr);
    return ret;
  }

  public VAR_TYPES getIndicesType() {
    // The int from native code is cast without validation, so a number with no named VAR_TYPES
    // member still comes back as that value.
    VAR_TYPES ret = (VAR_TYPES)NeoSharpPINVOKE.SubMesh_getIndicesType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The index data is returned untyped; getIndicesType tells which element type to read it as.
  /// </summary>
  public SWIGTYPE_p_void getIndices() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getIndices(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  public Color getColors() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getColors(swigCPtr);
    Color ret = (cPtr == IntPtr.Zero) ? null : new Color(cPtr, false);
    return ret;
  }

  public Vector3 getVertices() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getVertices(swigCPtr);
    Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
    return ret;
  }

  public Vector3 getNormals() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getNormals(swigCPtr);
    Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
    return ret;
  }

  public Vector3 getTangents() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getTangents(swigCPtr);
    Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
    return ret;
  }

  public Vector2 getTexCoords() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getTexCoords(swigCPtr);
    Vector2 ret = (cPtr == IntPtr.Zero) ? null : new Vector2(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Together with getVBOid1 and getVBOid2, this exposes the native buffer state without any
  /// managed-side bookkeeping.
  /// </summary>
  public void clearVBO() {
    NeoSharpPINVOKE.SubMesh_clearVBO(swigCPtr);
  }

  /// <summary>
  /// The result wraps a native pointer to an unsigned int; writes through it change the native
  /// value directly.
  /// </summary>
  public SWIGTYPE_p_unsigned_int getVBOid1() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getVBOid1(swigCPtr);
    SWIGTYPE_p_unsigned_int ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_int(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_unsigned_int getVBOid2() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getVBOid2(swigCPtr);
    SWIGTYPE_p_unsigned_int ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_int(cPtr, false);
    return ret;
  }

  public void clearMapChannelOffset() {
    NeoSharpPINVOKE.SubMesh_clearMapChannelOffset(swigCPtr);
  }

  /// <summary>
  /// Stores offset for channel in native code; isMapChannelExist and getMapChannelOffset read it
  /// back by the same channel number.
  /// </summary>
  public void setMapChannelOffset(uint channel, uint offset) {
    NeoSharpPINVOKE.SubMesh_setMapChannelOffset(swigCPtr, channel, offset);
  }

  /// <summary>
  /// Lets callers test for a channel before calling getMapChannelOffset; that method does no
  /// existence check on this side.
  /// </summary>
  public bool isMapChannelExist(uint channel) {
    bool ret = NeoSharpPINVOKE.SubMesh_isMapChannelExist(swigCPtr, channel);
    return ret;
  }

  public uint getMapChannelOffset(uint channel) {
    uint ret = NeoSharpPINVOKE.SubMesh_getMapChannelOffset(swigCPtr, channel);
    return ret;
  }

  /// <summary>
  /// The map comes back as a borrowed opaque wrapper with no managed accessors; use
  /// getMapChannelOffset for single entries.
  /// </summary>
  public SWIGTYPE_p_mapT_unsigned_int_unsigned_int_t getMapChannelOffsets() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getMapChannelOffsets(swigCPtr);
    SWIGTYPE_p_mapT_unsigned_int_unsigned_int_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_mapT_unsigned_int_unsigned_int_t(cPtr, false);
    return ret;
  }

  public void allocDisplays(uint size) {
    NeoSharpPINVOKE.SubMesh_allocDisplays(swigCPtr, size);
  }

  public void clearDisplays() {
    NeoSharpPINVOKE.SubMesh_clearDisplays(swigCPtr);
  }

  /// <summary>
  /// primitiveType crosses as its int value, while begin and size pass through unchanged; the new
  /// display comes back borrowed, or as null on a zero pointer.
  /// </summary>
  public MaterialDisplay addNewDisplay(PRIMITIVE_TYPES primitiveType, uint begin, uint size) {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_addNewDisplay(swigCPtr, (int)primitiveType, begin, size);
    MaterialDisplay ret = (cPtr == IntPtr.Zero) ? null : new MaterialDisplay(cPtr, false);
    return ret;
  }

  public uint getDisplaysNumber() {
    uint ret = NeoSharpPINVOKE.SubMesh_getDisplaysNumber(swigCPtr);
    return ret;
  }

  /// <summary>
  /// No range check happens on this side; id goes straight to native code, and getDisplaysNumber
  /// reports the native count.
  /// </summary>
  public MaterialDisplay getDisplay(uint id) {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getDisplay(swigCPtr, id);
    MaterialDisplay ret = (cPtr == IntPtr.Zero) ? null : new MaterialDisplay(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The box is wrapped as a borrowed opaque pointer, so this class never frees it.
  /// </summary>
  public SWIGTYPE_p_Box3d getBoundingBox() {
    IntPtr cPtr = NeoSharpPINVOKE.SubMesh_getBoundingBox(swigCPtr);
    SWIGTYPE_p_Box3d ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Box3d(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns the native answer unchanged; no managed state is consulted.
  /// </summary>
  public bool hasTransparency() {
    bool ret = NeoSharpPINVOKE.SubMesh_hasTransparency(swigCPtr);
    return ret;
  }
}
