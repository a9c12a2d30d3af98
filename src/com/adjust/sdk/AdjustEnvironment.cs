/*
 * Two deployment targets, Sandbox (0) and Production (1); an unset field defaults to Sandbox.
 */
namespace com.adjust.sdk {
    public enum AdjustEnvironment {
        Sandbox, Production
    }
}
