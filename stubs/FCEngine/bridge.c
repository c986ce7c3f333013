/*
 * Stand-in (stubs/) for the native side of FlexiCapture Engine and of the few Windows DLL entry points that
 * the SDK calls. Built as FCEngine.dll for the Mono that runs the SDK; libkernel32.so, libole32.so, libUser32.so
 * and libWtsapi32.so are links to it, so that the project's own DllImports reach it unchanged:
 *   kernel32 LoadLibraryEx, FCEngine.dll GetEngineLoader / DeinitializeEngine, ole32 CoCreateInstance;
 *   the Windows session (remote desktop services) answered from the Linux one: remote when SSH_CONNECTION is set.
 * Engine objects come from the managed stand-in FCEngine.Stub.dll beside this file, through the embedding
 * API that the mono executable exports.
 */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define S_OK 0
#define E_FAIL ((int)0x80004005)

typedef struct Unknown Unknown;
typedef struct {
	int (*QueryInterface)(Unknown *self, const void *iid, void **object);
	unsigned (*AddRef)(Unknown *self);
	unsigned (*Release)(Unknown *self);
} UnknownVtbl;
struct Unknown { const UnknownVtbl *vtbl; int refs; };

/* the native half of a stand-in COM object (one each: Mono finds its object by it), kept behind the objects
   derived from FCEngineStub.ComObject */
static int unknown_query(Unknown *self, const void *iid, void **object) { *object = self; __sync_add_and_fetch(&self->refs, 1); return S_OK; }
static unsigned unknown_addref(Unknown *self) { return __sync_add_and_fetch(&self->refs, 1); }
static unsigned unknown_release(Unknown *self)
{
	unsigned refs = __sync_sub_and_fetch(&self->refs, 1);
	if (!refs)
		free(self);
	return refs;
}
static const UnknownVtbl unknown_vtbl = { unknown_query, unknown_addref, unknown_release };

/* calls static FCEngineStub.Bridge.<method>(args) and returns the IntPtr it answers (0 on an exception) */
static void *call_managed(const char *method, void **args, int count)
{
	Dl_info info;
	char path[4096], assembly[4200];
	void *(*root_domain)(void) = dlsym(RTLD_DEFAULT, "mono_get_root_domain");
	void *(*assembly_open)(void *, const char *) = dlsym(RTLD_DEFAULT, "mono_domain_assembly_open");
	void *(*get_image)(void *) = dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
	void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
	void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
	void *(*runtime_invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
	void *(*object_unbox)(void *) = dlsym(RTLD_DEFAULT, "mono_object_unbox");
	void *loaded, *klass, *target, *exception = NULL, *result;

	if (!root_domain || !assembly_open || !get_image || !class_from_name || !method_from_name || !runtime_invoke || !object_unbox)
		return NULL;
	if (!dladdr((void *)call_managed, &info))
		return NULL;
	snprintf(path, sizeof path, "%s", info.dli_fname);
	snprintf(assembly, sizeof assembly, "%s/FCEngine.Stub.dll", dirname(path));
	if (!(loaded = assembly_open(root_domain(), assembly)))
		return NULL;
	if (!(klass = class_from_name(get_image(loaded), "FCEngineStub", "Bridge")))
		return NULL;
	if (!(target = method_from_name(klass, method, count)))
		return NULL;
	result = runtime_invoke(target, NULL, args, &exception);
	if (exception || !result)
		return NULL;
	return *(void **)object_unbox(result);
}

void *LoadLibraryEx(const char *path, void *file, unsigned flags)
{
	return dlopen(path, RTLD_NOW | RTLD_GLOBAL);
}

int GetEngineLoader(void **loader)
{
	*loader = call_managed("GetEngineLoader", NULL, 0);
	return *loader ? S_OK : E_FAIL;
}

int DeinitializeEngine(void)
{
	return S_OK;
}

int CoCreateInstance(const void *clsid, void *outer, unsigned context, const void *iid, void **object)
{
	void *id = (void *)clsid;
	void *args[1] = { &id };
	*object = call_managed("CreateInstance", args, 1);
	if (!*object) {
		Unknown *unknown = malloc(sizeof(Unknown));
		if (!unknown)
			return E_FAIL;
		unknown->vtbl = &unknown_vtbl;
		unknown->refs = 1;
		*object = unknown;
	}
	return S_OK;
}

/* the constructor of a [ComImport] base class is an internal call that does nothing here */
static void no_op(void) {}

int RegisterComObjectBase(const char *name)
{
	void (*add_internal_call)(const char *, const void *) = dlsym(RTLD_DEFAULT, "mono_add_internal_call");
	if (!add_internal_call)
		return E_FAIL;
	add_internal_call(name, (const void *)no_op);
	return S_OK;
}

/* user32: SM_REMOTESESSION is set for an SSH session */
int GetSystemMetrics(int index)
{
	return index == 0x1000 && getenv("SSH_CONNECTION") != NULL;
}

int GetCurrentProcessId(void)
{
	return getpid();
}

int ProcessIdToSessionId(int process, int *session)
{
	*session = getsid(process);
	return *session >= 0;
}

/* wtsapi32: WTSClientAddress (14) of an SSH session is its client's IPv4 or IPv6 address, as a WTS_CLIENT_ADDRESS
   (the family, then the address's bytes from the third byte of Address on) */
int WTSQuerySessionInformation(int server, int session, int info, void **buffer, int *size)
{
	const char *ssh = getenv("SSH_CONNECTION");
	char client[64];
	unsigned char *address;

	*buffer = NULL;
	*size = 0;
	if (info != 14 || !ssh || sscanf(ssh, "%63s", client) != 1)
		return 0;
	if (!(address = calloc(1, 24)))
		return 0;
	if (inet_pton(AF_INET, client, address + 6) == 1)
		address[0] = 2; /* AF_INET */
	else if (inet_pton(AF_INET6, client, address + 6) == 1)
		address[0] = 23; /* AF_INET6 */
	else
	{
		free(address);
		return 0;
	}
	*buffer = address;
	*size = 24;
	return 1;
}

/* wtsapi32: frees what WTSQuerySessionInformation gave */
void WTSFreeMemory(void *memory)
{
	free(memory);
}
