/*
 * Immutable records for an update manifest listing game and installer builds, and for the local
 * install's version and hash.
 */
namespace MiveTia;

internal sealed record Manifest(
    string version,
    string gameVersion,
    string date,
    string sha256,
    long size,
    string url,
    string installerVersion,
    string installerUrl,
    string[] notes);

internal sealed record LocalState(
    string version,
    string sha256,
    string installedAt);
