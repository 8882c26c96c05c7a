/*
 * Copies the physics transform's position to this visual transform every frame, leaving rotation
 * and scale unchanged.
 */
using UnityEngine;

namespace Gameplay.Player
{
    public class PlayerRenderer : MonoBehaviour
    {
        [SerializeField] private Transform _playerPhysics;
        
        private void Update()
        {
            transform.position = _playerPhysics.position;
        }
    }
}
