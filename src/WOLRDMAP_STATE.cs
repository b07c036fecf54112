/*
 * Defines world map states, from INIT through review popup and web view to REVIEW_SEVER with its
 * success and fail outcomes.
 */
using UnityEngine;

public enum WOLRDMAP_STATE
{
    INIT = 0,
    REVIEW_POPUP,
	REVIEW_WEBVIEW,
    REVIEW_SEVER,
    REVIEW_SEVER_SUCCESS,
    REVIEW_SEVER_FAIL,
};
