using System;

/// <summary>
/// 보통 OSX(iOS, macOS 등등) 빌드를 할 때만 사용하는 Attribute이지만
/// WebGL 등에도 정상적으로 동작하기 때문에 포함해서 사용하고 있습니다.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    /// <summary>
    /// The type argument is accepted but not stored.
    /// </summary>
    public MonoPInvokeCallbackAttribute(Type type) { }
}
