/* Stand-in for the module's native half and for the Windows calls that Module1 makes
 * (KERNEL32.dll is mapped here by Module1.dll.config). It is not the native library
 * itself: it does the plain work that Module1's callers need on this machine. */
#include <stdint.h>
#include <unistd.h>

/* EncodePointer and DecodePointer undo each other with a value fixed once per process. */
static uintptr_t pointer_key(void)
{
	static uintptr_t key;
	if (key == 0)
		key = ((uintptr_t)getpid() << 32 ^ (uintptr_t)&key) | 1;
	return key;
}

void *EncodePointer(void *pointer)
{
	return (void *)((uintptr_t)pointer ^ pointer_key());
}

void *DecodePointer(void *pointer)
{
	return (void *)((uintptr_t)pointer ^ pointer_key());
}

/* The native runtime's exit: the stand-in registers nothing natively, so nothing runs. */
void _cexit(void)
{
}
