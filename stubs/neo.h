// Stand-in for the native engine behind NeoSharp, written for this library's tests and example;
// it is not the engine. It keeps what the wrappers set, computes what their names state, and has
// no renderer, window, audio device, physics solver or script interpreter.
// This header holds what the stand-in's files share.
#pragma once
#include <algorithm>
#include <cmath>
#include <cstdlib>
#include <cstring>
#include <map>
#include <string>
#include <vector>

#define API extern "C" __attribute__((visibility("default")))

// bool crosses as a 4-byte int, so every flag in or out is an int here.
struct Vector2 { float x, y; };
struct Vector3 { float x, y, z; };
struct Vector4 { float x, y, z, w; };
struct Quaternion { float x, y, z, w; };
struct Matrix4x4 { float m[16]; };
struct Box3d { Vector3 min, max; };

// Raises the managed ArgumentNullException through the callback the library registered.
void argNull(const char* what);
// A malloc'ed copy, which the managed marshaller frees.
char* dupString(const std::string& s);
inline std::string str(const char* s) { return s ? s : ""; }
// Width and height from a PNG file's header; false when the file is not a readable PNG.
bool readPngSize(const char* path, unsigned* width, unsigned* height, unsigned* components);
// The value filed under key, or null.
template <class K, class T> T* find(std::map<K, T>& items, const K& key) {
  auto it = items.find(key);
  return it == items.end() ? nullptr : &it->second;
}

// A null value or reference argument: raise the pending exception and do nothing.
#define NEED(p) if (!(p)) { argNull(#p " is null"); return; }
#define NEEDR(p, r) if (!(p)) { argNull(#p " is null"); return r; }
// A stored field with its setter and getter.
#define SETGET(Cls, T, field, Set, Get) \
  API void Cls##_##Set(Cls* o, T v) { o->field = v; } \
  API T Cls##_##Get(Cls* o) { return o->field; }
// A stored Vector3 field: the setter copies the value in, the getter returns a new heap copy.
#define SETGET3(Cls, field, Set, Get) \
  API void Cls##_##Set(Cls* o, Vector3* v) { NEED(v); o->field = *v; } \
  API Vector3* Cls##_##Get(Cls* o) { return new Vector3(o->field); }

struct Object3d;
Quaternion quatAxisAngle(Vector3 axis, float degrees);
Quaternion quatMul(Quaternion a, Quaternion b);
// The object's matrix combined with its parents'.
Matrix4x4 worldMatrix(const Object3d* o);
Matrix4x4 inverseMatrix(const Matrix4x4& m);
Vector3 transform(const Matrix4x4& m, Vector3 v, float w);

enum { TYPE_OBJECT, TYPE_CAMERA, TYPE_LIGHT, TYPE_ENTITY, TYPE_SOUND, TYPE_TEXT };

struct Object3d {
  int type = TYPE_OBJECT;
  Vector3 position{0, 0, 0}, scale{1, 1, 1};
  Quaternion rotation{0, 0, 0, 1};
  Matrix4x4 matrix{{1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1}};
  Object3d* parent = nullptr;
  std::vector<Object3d*> children;
  unsigned id = 0;
  std::string name;
  int active = 1, visible = 1, dirty = 1;
  std::vector<void*> behaviors;
  std::map<std::string, void*> attributes;

  Object3d() {}
  // A copy takes the values, not the links.
  Object3d(const Object3d& o)
      : type(o.type), position(o.position), scale(o.scale), rotation(o.rotation), matrix(o.matrix),
        id(o.id), name(o.name), active(o.active), visible(o.visible), behaviors(o.behaviors),
        attributes(o.attributes) {}
  virtual ~Object3d();
  virtual void update() {}
  void unLink();
  void linkTo(Object3d* p);
};

struct Scene {
  std::string name, scriptFilename;
  Vector3 ambientLight{0, 0, 0}, gravity{0, 0, -9.81f};
  int dataMode = 0, currentFrame = 0;
  unsigned currentCamera = 0, nextId = 1, nextPhysicsId = 1;
  std::vector<Object3d*> objects, cameras, lights, entities, sounds, texts;

  // Gives the object an id and files it under all objects and its own kind.
  template <class T> T* add(T* o, std::vector<Object3d*>& kind) {
    o->id = nextId++;
    objects.push_back(o);
    if (&kind != &objects) kind.push_back(o);
    return o;
  }
};
