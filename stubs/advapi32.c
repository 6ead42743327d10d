/* Stand-in for Windows' advapi32.dll on Linux, for Form1.hasElevatedRights: the two token calls
   only. Mono loads it as libadvapi32.so through LD_LIBRARY_PATH. The process counts as elevated
   when its effective user id is 0. */
#include <stdint.h>
#include <string.h>
#include <unistd.h>

#define TOKEN_ELEVATION_CLASS 20

/* Mono closes the token through its own handle table; a handle that points at zeroed memory
   owned here is one that Mono takes as not its own and leaves alone. */
static char token[64];

int OpenProcessToken(void *process, uint32_t access, void **handle)
{
    (void)process;
    (void)access;
    *handle = token;
    return 1;
}

int GetTokenInformation(void *handle, int information_class, void *information, uint32_t length, uint32_t *return_length)
{
    if (handle != token || information_class != TOKEN_ELEVATION_CLASS || length < sizeof(int32_t))
    {
        return 0;
    }
    int32_t elevated = geteuid() == 0;
    memcpy(information, &elevated, sizeof elevated);
    *return_length = sizeof elevated;
    return 1;
}
