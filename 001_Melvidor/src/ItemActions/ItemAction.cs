/*
 * Enumerates item actions; only Delete exists, explicitly numbered 2.
 */
namespace ItemActions;

public enum ItemAction
{
	Delete = 2
}
