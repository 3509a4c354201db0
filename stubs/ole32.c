/* Stand-in for Windows' COM runtime (ole32's CoCreateInstance) and the PrireNo
   COM server: one PluginManager whose IPluginInfo.HidePlugin answers the
   setting PRIRENO_HIDE (1 hides). Build: cc -shared -fPIC -o stubs/libole32.so stubs/ole32.c */
#include <stdlib.h>
#include <string.h>

typedef struct { unsigned char b[16]; } GUID;
typedef struct { void **vt; } Obj;
/* 94645699-E762-4BF8-A0C3-DA82DFCB64C4, 00000000-0000-0000-C000-000000000046, 8F8BF0E8-FA49-469F-86F4-660EBD2F9620 */
static const GUID IID_IPluginInfo = {{0x99,0x56,0x64,0x94,0x62,0xE7,0xF8,0x4B,0xA0,0xC3,0xDA,0x82,0xDF,0xCB,0x64,0xC4}};
static const GUID IID_IUnknown = {{0,0,0,0,0,0,0,0,0xC0,0,0,0,0,0,0,0x46}};
static const GUID CLSID_PluginManager = {{0xE8,0xF0,0x8B,0x8F,0x49,0xFA,0x9F,0x46,0x86,0xF4,0x66,0x0E,0xBD,0x2F,0x96,0x20}};

static int QueryInterface(Obj *o, const GUID *iid, void **out) {
    if (memcmp(iid, &IID_IUnknown, 16) && memcmp(iid, &IID_IPluginInfo, 16)) {
        *out = 0;
        return 0x80004002;
    }
    *out = o;
    return 0;
}
static unsigned AddRefRelease(Obj *o) { return 1; }
static int NotImpl(void) { return 0x80004001; }
static int HidePlugin(Obj *o, short *hide) {
    const char *s = getenv("PRIRENO_HIDE");
    *hide = s && !strcmp(s, "1") ? -1 : 0;
    return 0;
}
static void *vtable[] = {QueryInterface, AddRefRelease, AddRefRelease, NotImpl, NotImpl, NotImpl, NotImpl, HidePlugin};
static Obj manager = {vtable};

int CoCreateInstance(const GUID *clsid, void *outer, unsigned ctx, const GUID *iid, void **out) {
    if (memcmp(clsid, &CLSID_PluginManager, 16)) {
        *out = 0;
        return 0x80040154;
    }
    return QueryInterface(&manager, iid, out);
}
