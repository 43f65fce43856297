// Stand-in for the native engine behind NeoSharp (see neo.h): the argument-null callback, vectors,
// quaternions and matrices, Object3d and Scene.
#include "neo.h"

typedef void (*ArgumentNullCallback)(const char* message);
static ArgumentNullCallback argumentNullCallback;

API void SWIGRegisterArgumentNullCallback_NeoSharp(ArgumentNullCallback callback) { argumentNullCallback = callback; }

void argNull(const char* what) {
  if (argumentNullCallback) argumentNullCallback(what);
}

char* dupString(const std::string& s) {
  char* p = (char*)malloc(s.size() + 1);
  memcpy(p, s.c_str(), s.size() + 1);
  return p;
}

// Values
API Vector2* new_Vector2(float x, float y) { return new Vector2{x, y}; }
API Vector3* new_Vector3(float x, float y, float z) { return new Vector3{x, y, z}; }
API Vector4* new_Vector4(float x, float y, float z, float w) { return new Vector4{x, y, z, w}; }
API Quaternion* new_Quaternion(float x, float y, float z, float w) { return new Quaternion{x, y, z, w}; }
#define COMPONENT(Cls, c) SETGET(Cls, float, c, c##_set, c##_get)
COMPONENT(Vector2, x) COMPONENT(Vector2, y)
COMPONENT(Vector3, x) COMPONENT(Vector3, y) COMPONENT(Vector3, z)
COMPONENT(Vector4, x) COMPONENT(Vector4, y) COMPONENT(Vector4, z) COMPONENT(Vector4, w)
COMPONENT(Quaternion, x) COMPONENT(Quaternion, y) COMPONENT(Quaternion, z) COMPONENT(Quaternion, w)
API void delete_Vector2(Vector2* v) { delete v; }
API void delete_Vector3(Vector3* v) { delete v; }
API void delete_Vector4(Vector4* v) { delete v; }
API void delete_Quaternion(Quaternion* q) { delete q; }
API void delete_Matrix4x4(Matrix4x4* m) { delete m; }
API float Matrix4x4_entries_get(Matrix4x4* m, int i) { return (i >= 0 && i < 16) ? m->m[i] : 0; }

// Rotation and matrix rules; angles are in degrees, matrices column by column.
static const float DEG = 3.14159265358979f / 180;

static Vector3 cross(Vector3 a, Vector3 b) { return {a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x}; }

Quaternion quatAxisAngle(Vector3 a, float degrees) {
  float len = std::sqrt(a.x * a.x + a.y * a.y + a.z * a.z);
  if (len == 0) return {0, 0, 0, 1};
  float s = std::sin(degrees * DEG / 2) / len;
  return {a.x * s, a.y * s, a.z * s, std::cos(degrees * DEG / 2)};
}

Quaternion quatMul(Quaternion a, Quaternion b) {
  return {a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
          a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z};
}

static Vector3 quatRotate(Quaternion q, Vector3 v) {
  Vector3 u{q.x, q.y, q.z}, t = cross(u, v);
  t = {2 * t.x, 2 * t.y, 2 * t.z};
  Vector3 c = cross(u, t);
  return {v.x + q.w * t.x + c.x, v.y + q.w * t.y + c.y, v.z + q.w * t.z + c.z};
}

// Euler angles apply X, then Y, then Z.
static Quaternion quatEuler(Vector3 e) {
  return quatMul(quatAxisAngle({0, 0, 1}, e.z), quatMul(quatAxisAngle({0, 1, 0}, e.y), quatAxisAngle({1, 0, 0}, e.x)));
}

static Vector3 eulerOf(Quaternion q) {
  float s = std::max(-1.0f, std::min(1.0f, 2 * (q.w * q.y - q.z * q.x)));
  return {std::atan2(2 * (q.w * q.x + q.y * q.z), 1 - 2 * (q.x * q.x + q.y * q.y)) / DEG, std::asin(s) / DEG,
          std::atan2(2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.y * q.y + q.z * q.z)) / DEG};
}

static Matrix4x4 localMatrix(const Object3d* o) {
  Matrix4x4 r;
  const Vector3 axes[3] = {{1, 0, 0}, {0, 1, 0}, {0, 0, 1}};
  const float s[3] = {o->scale.x, o->scale.y, o->scale.z};
  for (int c = 0; c < 3; c++) {
    Vector3 v = quatRotate(o->rotation, axes[c]);
    r.m[c * 4] = v.x * s[c], r.m[c * 4 + 1] = v.y * s[c], r.m[c * 4 + 2] = v.z * s[c], r.m[c * 4 + 3] = 0;
  }
  r.m[12] = o->position.x, r.m[13] = o->position.y, r.m[14] = o->position.z, r.m[15] = 1;
  return r;
}

static Matrix4x4 matMul(const Matrix4x4& a, const Matrix4x4& b) {
  Matrix4x4 r;
  for (int c = 0; c < 4; c++)
    for (int row = 0; row < 4; row++) {
      float s = 0;
      for (int k = 0; k < 4; k++) s += a.m[k * 4 + row] * b.m[c * 4 + k];
      r.m[c * 4 + row] = s;
    }
  return r;
}

Matrix4x4 worldMatrix(const Object3d* o) {
  return o->parent ? matMul(worldMatrix(o->parent), localMatrix(o)) : localMatrix(o);
}

static Quaternion worldRotation(const Object3d* o) {
  return o->parent ? quatMul(worldRotation(o->parent), o->rotation) : o->rotation;
}

// Transforms v as a point (w 1) or a direction (w 0).
Vector3 transform(const Matrix4x4& m, Vector3 v, float w) {
  return {m.m[0] * v.x + m.m[4] * v.y + m.m[8] * v.z + m.m[12] * w, m.m[1] * v.x + m.m[5] * v.y + m.m[9] * v.z + m.m[13] * w,
          m.m[2] * v.x + m.m[6] * v.y + m.m[10] * v.z + m.m[14] * w};
}

// Inverse of an affine matrix: the inverse of its 3x3 part, then the translation taken back.
Matrix4x4 inverseMatrix(const Matrix4x4& a) {
  const float* m = a.m;
  float c[9] = {m[5] * m[10] - m[9] * m[6], m[9] * m[2] - m[1] * m[10], m[1] * m[6] - m[5] * m[2],
                m[8] * m[6] - m[4] * m[10], m[0] * m[10] - m[8] * m[2], m[4] * m[2] - m[0] * m[6],
                m[4] * m[9] - m[8] * m[5], m[8] * m[1] - m[0] * m[9], m[0] * m[5] - m[4] * m[1]};
  float det = m[0] * c[0] + m[4] * c[1] + m[8] * c[2];
  Matrix4x4 r{};
  if (det == 0) return r;
  for (int col = 0; col < 3; col++)
    for (int row = 0; row < 3; row++) r.m[col * 4 + row] = c[col * 3 + row] / det;
  Vector3 t = transform(r, {m[12], m[13], m[14]}, 0);
  r.m[12] = -t.x, r.m[13] = -t.y, r.m[14] = -t.z, r.m[15] = 1;
  return r;
}

// Object3d
Object3d::~Object3d() {
  unLink();
  for (Object3d* c : children) c->parent = nullptr;
}

void Object3d::unLink() {
  if (parent) parent->children.erase(std::remove(parent->children.begin(), parent->children.end(), this), parent->children.end());
  parent = nullptr;
}

void Object3d::linkTo(Object3d* p) {
  unLink();
  if (!p) return;
  parent = p;
  p->children.push_back(this);
}

API Object3d* new_Object3d__SWIG_0() { return new Object3d(); }
// A copy made as a plain object takes the values of any kind of object but is of no other kind.
API Object3d* new_Object3d__SWIG_1(Object3d* o) {
  NEEDR(o, nullptr);
  Object3d* copy = new Object3d(*o);
  copy->type = TYPE_OBJECT;
  return copy;
}
API void delete_Object3d(Object3d* o) { delete o; }
API void Object3d_updateMatrix(Object3d* o) { o->matrix = worldMatrix(o); o->dirty = 0; }
API void Object3d_computeLocalMatrix(Object3d* o) { o->matrix = localMatrix(o); }
API Matrix4x4* Object3d_getMatrix(Object3d* o) { Object3d_updateMatrix(o); return &o->matrix; }
API void Object3d_computeChildrenMatrices(Object3d* o) {
  for (Object3d* c : o->children) { Object3d_updateMatrix(c); Object3d_computeChildrenMatrices(c); }
}
API void Object3d_unlinkChildren(Object3d* o) {
  for (Object3d* c : o->children) c->parent = nullptr;
  o->children.clear();
}
API void Object3d_setAttribute(Object3d* o, const char* name, void* variable) { NEED(variable); o->attributes[str(name)] = variable; }
API void* Object3d_getAttribute(Object3d* o, const char* name) {
  void** v = find(o->attributes, str(name));
  return v ? *v : nullptr;
}
// Rotated: by the world matrix's rotation and scale; uniform: by the world rotation alone.
API Vector3* Object3d_getRotatedVector(Object3d* o, Vector3* v) { NEEDR(v, nullptr); return new Vector3(transform(worldMatrix(o), *v, 0)); }
API Vector3* Object3d_getUniformRotatedVector(Object3d* o, Vector3* v) { NEEDR(v, nullptr); return new Vector3(quatRotate(worldRotation(o), *v)); }
API Vector3* Object3d_getInverseRotatedVector(Object3d* o, Vector3* v) { NEEDR(v, nullptr); return new Vector3(transform(inverseMatrix(worldMatrix(o)), *v, 0)); }
API Vector3* Object3d_getTransformedVector(Object3d* o, Vector3* v) { NEEDR(v, nullptr); return new Vector3(transform(worldMatrix(o), *v, 1)); }
API Vector3* Object3d_getInversePosition(Object3d* o, Vector3* v) { NEEDR(v, nullptr); return new Vector3(transform(inverseMatrix(worldMatrix(o)), *v, 1)); }
API void Object3d_setPosition(Object3d* o, Vector3* v) { NEED(v); o->position = *v; o->dirty = 1; }
// A local translation moves along the object's own rotated axes.
API void Object3d_translate__SWIG_0(Object3d* o, Vector3* v, int local) {
  NEED(v);
  Vector3 d = local ? quatRotate(o->rotation, *v) : *v;
  o->position = {o->position.x + d.x, o->position.y + d.y, o->position.z + d.z};
  o->dirty = 1;
}
API void Object3d_translate__SWIG_1(Object3d* o, Vector3* v) { Object3d_translate__SWIG_0(o, v, 0); }
// A local rotation turns about the object's own axes, a global one about the parent's.
API void Object3d_rotate__SWIG_0(Object3d* o, Vector3* axis, float angle, int local) {
  NEED(axis);
  Quaternion q = quatAxisAngle(*axis, angle);
  o->rotation = local ? quatMul(o->rotation, q) : quatMul(q, o->rotation);
  o->dirty = 1;
}
API void Object3d_rotate__SWIG_1(Object3d* o, Vector3* axis, float angle) { Object3d_rotate__SWIG_0(o, axis, angle, 0); }
API Vector3* Object3d_getTransformedPosition(Object3d* o) { return new Vector3(transform(worldMatrix(o), {0, 0, 0}, 1)); }
API Vector3* Object3d_getPosition(Object3d* o) { return new Vector3(o->position); }
API void Object3d_setEulerRotation(Object3d* o, Vector3* e) { NEED(e); o->rotation = quatEuler(*e); o->dirty = 1; }
API void Object3d_setAxisAngleRotation(Object3d* o, Vector3* axis, float angle) { NEED(axis); o->rotation = quatAxisAngle(*axis, angle); o->dirty = 1; }
API void Object3d_addAxisAngleRotation(Object3d* o, Vector3* axis, float angle) { Object3d_rotate__SWIG_0(o, axis, angle, 1); }
API void Object3d_setRotation(Object3d* o, Quaternion* q) { NEED(q); o->rotation = *q; o->dirty = 1; }
API Vector3* Object3d_getTransformedRotation(Object3d* o) { return new Vector3(eulerOf(worldRotation(o))); }
API Vector3* Object3d_getEulerRotation(Object3d* o) { return new Vector3(eulerOf(o->rotation)); }
API Quaternion* Object3d_getRotation(Object3d* o) { return new Quaternion(o->rotation); }
API void Object3d_setScale(Object3d* o, Vector3* v) { NEED(v); o->scale = *v; o->dirty = 1; }
API Vector3* Object3d_getScale(Object3d* o) { return new Vector3(o->scale); }
API Vector3* Object3d_getTransformedScale(Object3d* o) {
  Vector3 s = o->scale;
  for (Object3d* p = o->parent; p; p = p->parent) s = {s.x * p->scale.x, s.y * p->scale.y, s.z * p->scale.z};
  return new Vector3(s);
}
API void Object3d_linkTo(Object3d* o, Object3d* parent) { o->linkTo(parent); }
API void Object3d_unLink(Object3d* o) { o->unLink(); }
API void Object3d_setParent(Object3d* o, Object3d* parent) { o->parent = parent; }
API void Object3d_addChild(Object3d* o, Object3d* child) { if (child) o->children.push_back(child); }
API int Object3d_hasParent(Object3d* o) { return o->parent != nullptr; }
API unsigned Object3d_getChildrenNumber(Object3d* o) { return o->children.size(); }
API Object3d* Object3d_getParent(Object3d* o) { return o->parent; }
API Object3d* Object3d_getChild(Object3d* o, unsigned i) { return i < o->children.size() ? o->children[i] : nullptr; }
SETGET(Object3d, unsigned, id, setId, getId)
// Behaviours are opaque here: the list is kept, but none is run or drawn.
API void Object3d_updateBehaviors(Object3d*) {}
API void Object3d_drawBehaviors(Object3d*) {}
API void Object3d_addBehavior(Object3d* o, void* b) { if (b) o->behaviors.push_back(b); }
API unsigned Object3d_getBehaviorsNumber(Object3d* o) { return o->behaviors.size(); }
API void* Object3d_getBehavior(Object3d* o, unsigned i) { return i < o->behaviors.size() ? o->behaviors[i] : nullptr; }
API void Object3d_deleteBehavior(Object3d* o, unsigned i) { if (i < o->behaviors.size()) o->behaviors.erase(o->behaviors.begin() + i); }
API void Object3d_changeBehavior(Object3d* o, unsigned i, void* b) { if (i < o->behaviors.size() && b) o->behaviors[i] = b; }
API void Object3d_invertBehavior(Object3d* o, unsigned a, unsigned b) {
  if (a < o->behaviors.size() && b < o->behaviors.size()) std::swap(o->behaviors[a], o->behaviors[b]);
}
API int Object3d_needToUpdate(Object3d* o) { return o->dirty; }
SETGET(Object3d, int, active, setActive, isActive)
SETGET(Object3d, int, visible, setVisible, isVisible)
// Without a renderer there is no frustum to cull against: visibility stays as it was set.
API void Object3d_updateVisibility(Object3d*, void*) {}
API void Object3d_setName(Object3d* o, const char* name) { o->name = str(name); }
API char* Object3d_getName(Object3d* o) { return dupString(o->name); }
API int Object3d_getType(Object3d* o) { return o->type; }
API void Object3d_update(Object3d* o) { o->update(); }

// Scene
API Scene* new_Scene() { return new Scene(); }
API void delete_Scene(Scene* s) {
  for (Object3d* o : s->objects) delete o;
  delete s;
}
API void Scene_setName(Scene* s, const char* name) { s->name = str(name); }
API char* Scene_getName(Scene* s) { return dupString(s->name); }
SETGET3(Scene, ambientLight, setAmbientLight, getAmbientLight)
SETGET3(Scene, gravity, setGravity, getGravity)
SETGET(Scene, int, dataMode, setDataMode, getDataMode)
API void Scene_setScriptFilename(Scene* s, const char* name) { s->scriptFilename = str(name); }
API char* Scene_getScriptFilename(Scene* s) { return dupString(s->scriptFilename); }
SETGET(Scene, int, currentFrame, setCurrentFrame, getCurrentFrame)
SETGET(Scene, unsigned, currentCamera, setCurrentCameraId, getCurrentCameraId)
API Object3d* Scene_getCurrentCamera(Scene* s) { return s->currentCamera < s->cameras.size() ? s->cameras[s->currentCamera] : nullptr; }
API void Scene_deleteObject(Scene* s, Object3d* o) {
  if (std::find(s->objects.begin(), s->objects.end(), o) == s->objects.end()) return;
  for (auto* list : {&s->objects, &s->cameras, &s->lights, &s->entities, &s->sounds, &s->texts})
    list->erase(std::remove(list->begin(), list->end(), o), list->end());
  delete o;
}
API Object3d* Scene_addNewGroup__SWIG_0(Scene* s) { return s->add(new Object3d(), s->objects); }
API Object3d* Scene_addNewGroup__SWIG_1(Scene* s, Object3d* o) { NEEDR(o, nullptr); return s->add(new_Object3d__SWIG_1(o), s->objects); }

static Object3d* byName(const std::vector<Object3d*>& list, const char* name) {
  for (Object3d* o : list)
    if (o->name == str(name)) return o;
  return nullptr;
}
static Object3d* byIndex(const std::vector<Object3d*>& list, unsigned i) { return i < list.size() ? list[i] : nullptr; }

#define KIND(Kind, Kinds, list) \
  API unsigned Scene_get##Kinds##Number(Scene* s) { return s->list.size(); } \
  API Object3d* Scene_get##Kind##ByName(Scene* s, const char* name) { return byName(s->list, name); } \
  API Object3d* Scene_get##Kind##ByIndex(Scene* s, unsigned i) { return byIndex(s->list, i); }
KIND(Object, Objects, objects)
KIND(Camera, Cameras, cameras)
KIND(Light, Lights, lights)
KIND(Entity, Entities, entities)
KIND(Sound, Sounds, sounds)
KIND(Text, Texts, texts)
API Object3d* Scene_getObjectByHandle(Scene* s, unsigned handle) {
  for (Object3d* o : s->objects)
    if (o->id == handle) return o;
  return nullptr;
}
API int Scene_getObjectIndex(Scene* s, const char* name, unsigned* id) {
  for (size_t i = 0; i < s->objects.size(); i++)
    if (s->objects[i]->name == str(name)) {
      if (id) *id = i;
      return 1;
    }
  return 0;
}
API void Scene_updateObjectsMatrices(Scene* s) {
  for (Object3d* o : s->objects) Object3d_updateMatrix(o);
}
API void Scene_updateObjectsBehaviors(Scene* s) {
  for (Object3d* o : s->objects)
    if (o->active) Object3d_updateBehaviors(o);
}
API void Scene_drawObjectsBehaviors(Scene*) {}
API void Scene_begin(Scene* s) { Scene_updateObjectsMatrices(s); }
API void Scene_update(Scene* s) {
  Scene_updateObjectsBehaviors(s);
  for (Object3d* o : s->objects)
    if (o->active) o->update();
}
