/* A stand-in for KERNEL32.dll on Linux: the module handles and activation contexts that Module1
 * imports. Built as KERNEL32.dll beside Module1.dll. A context stands for a manifest that could be
 * read; activating it changes nothing else on Linux. Errors go to errno, which .NET reads as the
 * last error. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include "utf16.h"

/* Null: the program itself; a name: that library, if the process has loaded it. */
void *GetModuleHandleW(const unsigned short *name)
{
    char *s = name ? utf8(name) : NULL;
    void *h = dlopen(s, RTLD_LAZY | RTLD_NOLOAD);
    free(s);
    if (h) dlclose(h);
    else errno = ENOENT;
    return h;
}

typedef struct { unsigned cbSize, dwFlags; const unsigned short *lpSource; } ACTCTXW;
typedef struct { char *manifest; } actctx;
typedef struct activation { unsigned cookie; struct activation *next; } activation;
static __thread activation *active; /* this thread's activations, the newest first */
static unsigned cookies;

void *CreateActCtxW(const ACTCTXW *a)
{
    actctx *c;
    FILE *f;
    if (a->cbSize < sizeof *a) {
        errno = EINVAL;
        return (void *)-1;
    }
    char *path = utf8(a->lpSource);
    if (!(f = fopen(path, "r"))) {
        free(path);
        return (void *)-1;
    }
    fclose(f);
    c = malloc(sizeof *c);
    c->manifest = path;
    return c;
}

int ActivateActCtx(actctx *c, unsigned *cookie)
{
    activation *a;
    if (!c || c == (void *)-1) {
        errno = EINVAL;
        return 0;
    }
    a = malloc(sizeof *a);
    *cookie = a->cookie = __atomic_add_fetch(&cookies, 1, __ATOMIC_RELAXED);
    a->next = active;
    active = a;
    return 1;
}

/* Only the newest activation on this thread can be taken off. */
int DeactivateActCtx(unsigned flags, unsigned cookie)
{
    activation *a = active;
    if (!a || a->cookie != cookie) {
        errno = EINVAL;
        return 0;
    }
    active = a->next;
    free(a);
    return 1;
}

void ReleaseActCtx(actctx *c)
{
    if (!c) return;
    free(c->manifest);
    free(c);
}
