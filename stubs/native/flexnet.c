/* Stand-in for the FlexNet Embedded licensing client: the licence service. Its error, licensing
 * and communication objects behave as their names say, but every call that would reach the
 * licence server, load trusted storage or a trial, or acquire a licence fails with a FlexNet
 * error and its message: it grants nothing, whatever it is given. Built into libstubs.so. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define FLC_TRUE 1
#define FLC_FALSE 0

#define FLCERR_INVALID_PARAMETER 0x74000001
#define FLCERR_TRUSTED_STORAGE_UNAVAILABLE 0x74000101
#define FLCERR_LICENSE_NOT_FOUND 0x74000102
#define FLCERR_COMM_FAILURE 0x74000103

typedef struct { int code; int system_code; char message[256]; } flcError;
typedef struct { char host_id[64]; } flcLicensing;
typedef struct { char server[256]; } flcComm;
typedef struct { char name[64]; char version[32]; } flcFeature;
typedef struct { unsigned size; flcFeature *features; } flcFeatureCollection;
typedef struct { char rights_ids[512]; } flcCapabilityRequest;

static int fail(flcError *error, int code, const char *format, ...)
{
	if (error != NULL) {
		va_list args;
		va_start(args, format);
		error->code = code;
		error->system_code = 0;
		vsnprintf(error->message, sizeof error->message, format, args);
		va_end(args);
	}
	return FLC_FALSE;
}

int FlcErrorCreate(flcError **error)
{
	*error = calloc(1, sizeof **error);
	return *error != NULL;
}

int FlcErrorDelete(flcError **error)
{
	free(*error);
	*error = NULL;
	return FLC_TRUE;
}

int FlcErrorGetCode(flcError *error) { return error->code; }
int FlcErrorGetSystemCode(flcError *error) { return error->system_code; }
const char *FlcErrorGetMessage(flcError *error) { return error->message; }

int FlcLicensingCreate(flcLicensing **licensing, const unsigned char *identity, unsigned identity_size, const char *storage_path, const char *host_id, flcError *error)
{
	(void)identity; (void)identity_size; (void)storage_path;
	if (licensing == NULL)
		return fail(error, FLCERR_INVALID_PARAMETER, "No place for the licensing object.");
	*licensing = calloc(1, sizeof **licensing);
	snprintf((*licensing)->host_id, sizeof (*licensing)->host_id, "%s", host_id != NULL ? host_id : "");
	return FLC_TRUE;
}

int FlcLicensingDelete(flcLicensing **licensing, flcError *error)
{
	(void)error;
	free(*licensing);
	*licensing = NULL;
	return FLC_TRUE;
}

int FlcAddTrustedStorageLicenseSource(flcLicensing *licensing, flcError *error)
{
	(void)licensing;
	return fail(error, FLCERR_TRUSTED_STORAGE_UNAVAILABLE, "Trusted storage could not be loaded.");
}

int FlcAcquireLicenses(flcLicensing *licensing, void **license, const char *name, const char *version, unsigned count, flcError *error)
{
	(void)licensing; (void)count;
	if (license != NULL)
		*license = NULL;
	return fail(error, FLCERR_LICENSE_NOT_FOUND, "No license for feature %s version %s.", name, version);
}

int FlcCommCreate(flcComm **comm, flcError *error)
{
	(void)error;
	*comm = calloc(1, sizeof **comm);
	return FLC_TRUE;
}

int FlcCommDelete(flcComm **comm, flcError *error)
{
	(void)error;
	free(*comm);
	*comm = NULL;
	return FLC_TRUE;
}

int FlcCommSendBinaryMessage(flcComm *comm, const void *message, unsigned size, void **response, unsigned *response_size, flcError *error)
{
	(void)message; (void)size;
	*response = NULL;
	*response_size = 0;
	return fail(error, FLCERR_COMM_FAILURE, "The license server%s%s cannot be reached.", comm->server[0] ? " " : "", comm->server);
}

/* The features that a licensing object holds: those acquired from its sources, and it has none. */
int FlcGetFeatureCollection(flcLicensing *licensing, flcFeatureCollection **features, flcError *error)
{
	(void)licensing; (void)error;
	*features = calloc(1, sizeof **features);
	return FLC_TRUE;
}

int FlcFeatureCollectionSize(flcFeatureCollection *features, unsigned *size, flcError *error)
{
	(void)error;
	*size = features->size;
	return FLC_TRUE;
}

int FlcFeatureCollectionGet(flcFeatureCollection *features, flcFeature **feature, unsigned index, flcError *error)
{
	if (features->size <= index)
		return fail(error, FLCERR_INVALID_PARAMETER, "No feature at index %u.", index);
	*feature = &features->features[index];
	return FLC_TRUE;
}

int FlcFeatureCollectionDelete(flcFeatureCollection **features, flcError *error)
{
	(void)error;
	if (*features != NULL)
		free((*features)->features);
	free(*features);
	*features = NULL;
	return FLC_TRUE;
}

int FlcFeatureGetName(flcFeature *feature, const char **name, flcError *error) { (void)error; *name = feature->name; return FLC_TRUE; }
int FlcFeatureGetVersion(flcFeature *feature, const char **version, flcError *error) { (void)error; *version = feature->version; return FLC_TRUE; }

/* A capability request: the rights ids it asks for, generated as the text that would go to the server. */
int FlcCapabilityRequestCreate(flcLicensing *licensing, flcCapabilityRequest **request, flcError *error)
{
	(void)licensing; (void)error;
	*request = calloc(1, sizeof **request);
	return FLC_TRUE;
}

int FlcCapabilityRequestAddRightsId(flcLicensing *licensing, flcCapabilityRequest *request, const char *rights_id, int count, flcError *error)
{
	(void)licensing;
	size_t used = strlen(request->rights_ids);
	if (rights_id == NULL || rights_id[0] == 0)
		return fail(error, FLCERR_INVALID_PARAMETER, "The rights id is empty.");
	snprintf(request->rights_ids + used, sizeof request->rights_ids - used, "%s%s:%d", used ? ";" : "", rights_id, count);
	return FLC_TRUE;
}

int FlcCapabilityRequestGenerate(flcLicensing *licensing, flcCapabilityRequest *request, unsigned char **data, unsigned *size, flcError *error)
{
	(void)licensing; (void)error;
	*size = (unsigned)strlen(request->rights_ids);
	*data = malloc(*size + 1);
	memcpy(*data, request->rights_ids, *size + 1);
	return FLC_TRUE;
}

int FlcCapabilityRequestDelete(flcLicensing *licensing, flcCapabilityRequest **request, flcError *error)
{
	(void)licensing; (void)error;
	free(*request);
	*request = NULL;
	return FLC_TRUE;
}

void FlcMemoryFree(void *block) { free(block); }

/* A capability response would grant licences: none is ever taken. */
int FlcProcessCapabilityResponseData(flcLicensing *licensing, void **response, const unsigned char *data, unsigned size, flcError *error)
{
	(void)licensing; (void)data; (void)size;
	*response = NULL;
	return fail(error, FLCERR_LICENSE_NOT_FOUND, "The capability response was not accepted.");
}

int FlcCapabilityResponseDelete(flcLicensing *licensing, void **response, flcError *error)
{
	(void)licensing; (void)error;
	*response = NULL;
	return FLC_TRUE;
}
