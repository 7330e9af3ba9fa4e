/* A stand-in for MSVCR80.dll, the C runtime that the library was built against, on Linux.
 * Built as MSVCR80.dll beside Module1.dll, it serves Module1's MSVCR80.dll imports. What libc has
 * under the same name and meaning is not written here (strlen, strcmp, strstr, strchr, atoi,
 * memcmp, memmove, isdigit, isalpha, isspace, malloc, realloc, free, getenv, exit): the loader
 * finds it in libc.so.6, this library's dependency. A function whose entry point is a decorated
 * name, or the name of the libc function that it calls, is written under that name with each
 * character outside [A-Za-z0-9_] made '_' and a '_' added: rename.py gives it the entry point's
 * name. Sizes are 32-bit, as Module1 passes them. _vsnprintf is not exported: .NET on Linux can't
 * pass its ArgIterator to native code. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>
#include <utime.h>
#include "utf16.h"

/* Strings and memory */

char *_strdup(const char *s) { return strdup(s); }

int strcpy_s(char *dest, unsigned size, const char *src)
{
    if (!dest || !size) return EINVAL;
    *dest = 0;
    if (!src) return EINVAL;
    if (strnlen(src, size) == size) return ERANGE;
    strcpy(dest, src);
    return 0;
}

/* In the C locale a character up to 0xFF is that byte; count limits the bytes converted. */
#define EILSEQ_WINDOWS 42 /* Linux's EILSEQ is 84 */
int wcstombs_s(unsigned *converted, char *dest, unsigned size, const unsigned short *src, unsigned count)
{
    unsigned n = 0;
    if (!src || (!dest && size)) return EINVAL;
    for (; n < count && src[n]; n++)
        if (src[n] > 0xFF) {
            if (size) *dest = 0;
            return EILSEQ_WINDOWS;
        }
    if (dest) {
        if (n >= size) {
            if (size) *dest = 0;
            return ERANGE;
        }
        for (unsigned i = 0; i < n; i++) dest[i] = (char)src[i];
        dest[n] = 0;
    }
    if (converted) *converted = n + 1;
    return 0;
}

/* Heap: operator delete */

void __3_YAXPAX_Z_(void *p) { free(p); }

/* Streams: a record stands for a stream of the C library */

typedef struct { FILE *file; } iobuf;
static iobuf iob[3];

iobuf *__iob_func(void)
{
    iob[0].file = stdin;
    iob[1].file = stdout;
    iob[2].file = stderr;
    return iob;
}

iobuf *fopen_(const char *path, const char *mode)
{
    FILE *file = fopen(path, mode);
    iobuf *s = file ? malloc(sizeof *s) : NULL;
    if (s) s->file = file;
    return s;
}

int fgetc_(iobuf *s) { return fgetc(s->file); }
int fputc_(int c, iobuf *s) { return fputc(c, s->file); }
int feof_(iobuf *s) { return feof(s->file); }
int fflush_(iobuf *s) { return fflush(s ? s->file : NULL); }
int _fileno(iobuf *s) { return fileno(s->file); }

/* The translation mode of each descriptor: 0 (not yet set) is text. Linux changes no bytes. */
#define O_TEXT 0x4000
#define O_BINARY 0x8000
static int modes[FD_SETSIZE];

int fclose_(iobuf *s)
{
    int fd = fileno(s->file), r = fclose(s->file);
    if (fd >= 0 && fd < FD_SETSIZE) modes[fd] = 0;
    if ((uintptr_t)s - (uintptr_t)iob >= sizeof iob) free(s);
    return r;
}

int _setmode(int fd, int mode)
{
    int old;
    if (fd < 0 || fd >= FD_SETSIZE || fcntl(fd, F_GETFD) < 0) {
        errno = EBADF;
        return -1;
    }
    if (mode != O_TEXT && mode != O_BINARY) {
        errno = EINVAL;
        return -1;
    }
    old = modes[fd] ? modes[fd] : O_TEXT;
    modes[fd] = mode;
    return old;
}

/* File system */

int _access(const char *path, int mode) { return access(path, mode); }

typedef struct { unsigned short mode; int size; int64_t atime, mtime, ctime; } stat64i32;

int _fstat64i32(int fd, stat64i32 *out)
{
    struct stat st;
    if (fstat(fd, &st)) return -1;
    out->mode = st.st_mode; /* S_IFREG, S_IFDIR and the owner's bits have Windows' values */
    out->size = (int)st.st_size;
    out->atime = st.st_atime;
    out->mtime = st.st_mtime;
    out->ctime = st.st_ctime;
    return 0;
}

typedef struct { int64_t actime, modtime; } utimbuf64;

int _utime64(const char *path, const utimbuf64 *times)
{
    struct utimbuf t = { times ? times->actime : 0, times ? times->modtime : 0 };
    return utime(path, times ? &t : NULL);
}

/* Time: a tick is a millisecond, counted from when this library was loaded */

static struct timespec loaded;
__attribute__((constructor)) static void load(void) { clock_gettime(CLOCK_MONOTONIC, &loaded); }

int clock_(void)
{
    struct timespec now;
    if (clock_gettime(CLOCK_MONOTONIC, &now)) return -1;
    return (now.tv_sec - loaded.tv_sec) * 1000 + (now.tv_nsec - loaded.tv_nsec) / 1000000;
}

/* Runtime locks: one recursive lock a number */

static pthread_mutex_t locks[64] = { [0 ... 63] = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP };
void _lock(int n) { pthread_mutex_lock(&locks[n]); }
void _unlock(int n) { pthread_mutex_unlock(&locks[n]); }

/* C++ exception support */

void _terminate__YAXXZ_(void) { abort(); }
void __inconsistency__YAXXZ_(void) { _terminate__YAXXZ_(); }

typedef struct frame { void *obj; struct frame *next; } frame;
static __thread struct { frame *frames; } ptd;

void *_getptd(void) { return &ptd; }

frame *_CreateFrameInfo(frame *f, void *obj)
{
    f->obj = obj;
    f->next = ptd.frames;
    return ptd.frames = f;
}

void _FindAndUnlinkFrame(frame *f)
{
    for (frame **p = &ptd.frames; *p; p = &(*p)->next)
        if (*p == f) {
            *p = f->next;
            return;
        }
    __inconsistency__YAXXZ_();
}

int _IsExceptionObjectToBeDestroyed(void *obj)
{
    for (frame *f = ptd.frames; f; f = f->next)
        if (f->obj == obj) return 0;
    return 1;
}

typedef struct { int mdisp, pdisp, vdisp; } PMD;

void *__AdjustPointer(char *p, const PMD *pmd)
{
    char *r = p + pmd->mdisp;
    if (pmd->pdisp >= 0) r += pmd->pdisp + *(int *)(*(char **)(p + pmd->pdisp) + pmd->vdisp);
    return r;
}

typedef struct { const uint32_t *record; void *context; } EXCEPTION_POINTERS;

int __FrameUnwindFilter(const EXCEPTION_POINTERS *e)
{
    if (*e->record == 0xE06D7363) _terminate__YAXXZ_(); /* a C++ exception */
    return 0;
}

/* Whether all of [p, p+n) lies in mappings whose permission at index at is perm. */
static int mapped(const void *p, unsigned n, int at, char perm)
{
    unsigned long lo, hi, cur = (uintptr_t)p, end = cur + n;
    char perms[5];
    FILE *maps;
    if (!p || !(maps = fopen("/proc/self/maps", "r"))) return 0;
    while (cur < end && fscanf(maps, "%lx-%lx %4s%*[^\n]", &lo, &hi, perms) == 3)
        if (lo <= cur && cur < hi && perms[at] == perm) cur = hi;
    fclose(maps);
    return cur >= end;
}

int __ValidateRead__YAHPBXI_Z_(const void *p, unsigned n) { return mapped(p, n, 0, 'r'); }
int __ValidateWrite__YAHPAXI_Z_(void *p, unsigned n) { return mapped(p, n, 1, 'w'); }

/* The readable form of a type_info name such as .?AVInner@Outer@@: "class Outer::Inner". */
char *__unDNameHelper(char *buffer, const char *name, int length, unsigned short flags)
{
    static const char *const kinds[][2] = {
        { "?AV", "class " }, { "?AU", "struct " }, { "?AT", "union " }, { "?AW4", "enum " } };
    const char *s = name + (*name == '.');
    size_t n = strlen(s);
    char *out = malloc(2 * n + 8);
    strcpy(out, name);
    for (int i = 0; i < 4; i++) {
        size_t k = strlen(kinds[i][0]);
        if (strncmp(s, kinds[i][0], k) || n < k + 3 || strcmp(s + n - 2, "@@")) continue;
        const char *first = s + k, *end = s + n - 2, *b;
        strcpy(out, kinds[i][1]);
        for (;; end = b - 1) { /* the scopes, innermost first, in reverse */
            for (b = end; b > first && b[-1] != '@'; b--) {}
            strncat(out, b, end - b);
            if (b == first) break;
            strcat(out, "::");
        }
        break;
    }
    if (!buffer) return out;
    snprintf(buffer, length, "%s", out);
    free(out);
    return buffer;
}

/* The ends that never return */

void _invoke_watson(const unsigned short *expr, const unsigned short *function, const unsigned short *file,
                    unsigned line, unsigned reserved)
{
    fprintf(stderr, "Invalid parameter: %s, function %s, file %s, line %u\n", utf8(expr), utf8(function),
            utf8(file), line);
    abort();
}

void _wassert(const unsigned short *message, const unsigned short *file, unsigned line)
{
    fprintf(stderr, "Assertion failed: %s, file %s, line %u\n", utf8(message), utf8(file), line);
    abort();
}
