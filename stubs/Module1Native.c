/* Stand-in for the module's native half and for the Windows calls that Module1 makes
 * (KERNEL32.dll is mapped here by Module1.dll.config). It is not the native library
 * itself: it does the plain work that Module1's callers need on this machine. */
#include <errno.h>
#include <stddef.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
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

/* UTF-8 to UTF-16: the thread's code page is UTF-8 here. With no destination it counts the
 * units that are needed; it returns 0 for bytes that are not UTF-8 and for a destination that
 * is too small. */
int MultiByteToWideChar(uint32_t codePage, uint32_t flags, const unsigned char *source, int sourceLength, uint16_t *destination, int destinationLength)
{
	static const uint32_t least[] = { 0, 0x80, 0x800, 0x10000 };
	const unsigned char *end = source + sourceLength;
	int written = 0;
	while (source < end) {
		uint32_t point = *source++;
		int extra = point < 0x80 ? 0 : point < 0xC2 ? -1 : point < 0xE0 ? 1 : point < 0xF0 ? 2 : point < 0xF5 ? 3 : -1;
		if (extra < 0 || end - source < extra)
			return 0;
		if (extra > 0)
			point &= (0x40u >> extra) - 1;
		for (int i = 0; i < extra; i++, source++) {
			if ((*source & 0xC0) != 0x80)
				return 0;
			point = point << 6 | (*source & 0x3F);
		}
		if (point < least[extra] || point > 0x10FFFF || (point >= 0xD800 && point < 0xE000))
			return 0;
		int units = point < 0x10000 ? 1 : 2;
		if (destinationLength != 0) {
			if (written + units > destinationLength)
				return 0;
			if (units == 1) {
				destination[written] = (uint16_t)point;
			} else {
				destination[written] = (uint16_t)(0xD800 | (point - 0x10000) >> 10);
				destination[written + 1] = (uint16_t)(0xDC00 | (point & 0x3FF));
			}
		}
		written += units;
	}
	return written;
}

/* Writes value in radix (a '-' for a negative value in radix 10, the bits as unsigned in the
 * others) and a terminating 0. */
int _ltoa_s(int32_t value, char *buffer, size_t size, int radix)
{
	char digits[32];
	size_t count = 0;
	int negative = radix == 10 && value < 0;
	uint32_t rest = negative ? 0u - (uint32_t)value : (uint32_t)value;
	if (buffer == NULL || size == 0)
		return EINVAL;
	buffer[0] = '\0';
	if (radix < 2 || radix > 36)
		return EINVAL;
	do {
		digits[count++] = "0123456789abcdefghijklmnopqrstuvwxyz"[rest % radix];
		rest /= radix;
	} while (rest != 0);
	if (negative + count + 1 > size)
		return ERANGE;
	if (negative)
		*buffer++ = '-';
	while (count > 0)
		*buffer++ = digits[--count];
	*buffer = '\0';
	return 0;
}

/* The objects that own nothing in the stand-in: their destructors release nothing. */
static void release_nothing(void *self)
{
}

#define RELEASES_NOTHING(name) void name(void *self) __attribute__((alias("release_nothing")))
RELEASES_NOTHING(DestroyInternalObject);
RELEASES_NOTHING(DestroyBufferSet);
RELEASES_NOTHING(DestroyCameraInfo);
RELEASES_NOTHING(DestroyStringBuffer);
RELEASES_NOTHING(DestroySentryBase);
RELEASES_NOTHING(DestroyStdTree);
RELEASES_NOTHING(DestroyBufferAllocator);
RELEASES_NOTHING(DestroyBlazeCamera);
RELEASES_NOTHING(DestroyDynamicLib);
RELEASES_NOTHING(ReleaseStdObject);
RELEASES_NOTHING(ReleaseStdHandle);
RELEASES_NOTHING(DestroyWrapperBase);

void *DestroyBuffer(void *self)
{
	return self;
}

/* The stand-in's own layouts of the native helper's containers. A CameraInfo is plain bytes. */
#define CAMERA_INFO_SIZE 192

struct string {
	char *text;
	size_t length;
};

struct camera_list {
	unsigned char *items;
	size_t count;
};

struct vector_storage {
	void *first, *last, *end;
};

struct list_storage {
	void *head;
	size_t size;
};

struct iterator {
	char *position;
};

/* The storage constructors leave empty storage. */
void *ConstructVectorStorage(struct vector_storage *self)
{
	memset(self, 0, sizeof *self);
	return self;
}

#define EMPTY_VECTOR_STORAGE(name) void *name(struct vector_storage *self) __attribute__((alias("ConstructVectorStorage")))
EMPTY_VECTOR_STORAGE(ConstructCameraVectorStorage);
EMPTY_VECTOR_STORAGE(ConstructBufferVectorStorage);
EMPTY_VECTOR_STORAGE(ConstructCharStorage);

void *ConstructListStorage(struct list_storage *self)
{
	memset(self, 0, sizeof *self);
	return self;
}

void *ConstructStringStorage(struct string *self)
{
	memset(self, 0, sizeof *self);
	return self;
}

/* A string and a camera list own a copy of what they were built from. */
void *ConstructString(struct string *self, const struct string *other)
{
	self->length = other->length;
	self->text = other->text == NULL ? NULL : strndup(other->text, other->length);
	return self;
}

void DestroyString(struct string *self)
{
	free(self->text);
}

void *ConstructCameraInfo(void *self, const void *other)
{
	return memcpy(self, other, CAMERA_INFO_SIZE);
}

void *ConstructCameraVector(struct camera_list *self)
{
	memset(self, 0, sizeof *self);
	return self;
}

void *ConstructCameraVectorCopy(struct camera_list *self, const struct camera_list *other)
{
	size_t size = other->count * CAMERA_INFO_SIZE;
	self->count = other->count;
	self->items = size == 0 ? NULL : memcpy(malloc(size), other->items, size);
	return self;
}

void DestroyCameraVector(struct camera_list *self)
{
	free(self->items);
}

/* An iterator holds the one position that it was given. */
static void *construct_iterator(struct iterator *self, void *position, void *container)
{
	self->position = position;
	return self;
}

#define ITERATOR(name) void *name(struct iterator *self, void *position, void *container) __attribute__((alias("construct_iterator")))
ITERATOR(ConstructListIterator);
ITERATOR(ConstructPartIterator);
ITERATOR(ConstructCameraIteratorBase);
ITERATOR(ConstructVectorIteratorBase);
ITERATOR(ConstructStringIterator);

char *StringIteratorUnwrap(const struct iterator *self)
{
	return self->position;
}

void StringIteratorSeek(struct iterator *self, long offset)
{
	self->position += offset;
}

void StringIteratorSet(struct iterator *self, char *position)
{
	self->position = position;
}

/* An exception_ptr is 16 bytes, copied and cleared as they are. */
void __ExceptionPtrCopy(void *destination, const void *source)
{
	memcpy(destination, source, 16);
}

void __ExceptionPtrDestroy(void *pointer)
{
	memset(pointer, 0, 16);
}
