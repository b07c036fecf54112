/*
 * Defines mission type codes, with negative values for item and success, and the mission state
 * values.
 */
using UnityEngine;

public enum WMISSION_TYPE
{
    GETITEM = -2,
    SUCCESS = -1,
    INIT = 0,
}

public enum WMISSION_STATE
{
    INIT = 0,
    SERVER_GETITEM,
    SERVER_SUCCESS,
    SERVER_FAIL,
};
