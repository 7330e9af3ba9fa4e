/* A stand-in for msvcm80.dll, C++/CLI's module support, on Linux. Built as msvcm80.dll beside
 * Module1.dll; rename.py gives each function its decorated entry point (see msvcr80.c). The
 * overloads that take an Exception are not exported: .NET on Linux can't marshal one. */
#include <stdio.h>
#include <stdlib.h>

/* ThrowModuleLoadException(String): ends the process as an uncaught module load exception would. */
void _ThrowModuleLoadException__CrtImplementationDetails___YAXP_AAVString_System___Z_(const char *message)
{
    fprintf(stderr, "%s\n", message);
    exit(EXIT_FAILURE);
}

/* DoDllLanguageSupportValidation: nothing to validate on Linux. */
void _DoDllLanguageSupportValidation__CrtImplementationDetails___YAXXZ_(void) {}

/* RegisterModuleUninitializer(EventHandler): kept; native code can't call a managed handler. */
static void *uninitializer;
void _RegisterModuleUninitializer__CrtImplementationDetails___YAXP_AAVEventHandler_System___Z_(void *handler)
{
    uninitializer = handler;
}
