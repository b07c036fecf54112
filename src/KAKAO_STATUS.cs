/*
 * Messenger reply codes, a success-or-fail result, and the actions that can be sent. The values
 * run on from 0 in the order they are declared, so a status's number is its place in the list.
 */
using UnityEngine;

/// <summary>
/// Statuses of the messenger's replies, as NativeHelper.error.status holds them.
/// </summary>
public enum KAKAO_STATUS
{
	NOT_SUPPORTED_IN_GUEST_MODE = 0,
	SUCCESS_NOT_VERIFIED,
	UNDER_MAINTENANCE,
	KAServerErrorNotAuthorized,
	ERROR,
	LOWER_AGE_LIMIT,
	KAServerErrorInvaildGrant,
	INVALID_PUSH_TOKEN,
	INSUFFICIENT_PERMISSION,
	INVATE_DAY_QUARTER,
	EXCEED_INVITE_CHAT_LIMIT,
	GAME_INVITE_CHAT_LIMIT,
	INVITE_MESSAGE_BLOCKED,
	MESSAGE_BLOCK_USER,
	CHAT_NOT_FOUND,
	UNSUPPORTED_DEVICE,
	UNREGISTERD_USER,
	INVALID_REQUEST,
	DEACTIVATED_USER,
	NOT_FOUND,
}

public enum KAKAO_STATE
{
	SUCCESS = 0,
	FAIL,
}

public enum KakaoAction
{
	SendMessage = 0,
}
