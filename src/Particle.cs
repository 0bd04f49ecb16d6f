/*
 * Spawns one particle from the "Particle" prefab per Add call. Each particle flies off at a random
 * angle and speed, shrinking and slowing by 5% per step until it destroys itself.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


	public class Particle : Token {


		static UnityEngine.GameObject _prefab = null;
		
		public static Particle Add(float x, float y) {

			_prefab = GetPrefab(_prefab, "Particle");

			return CreateInstance2<Particle>(_prefab, x, y, 0, 0);

		}

	 	IEnumerator Start() 
		{

			// ランダムな方向と速度を設定してみる
			float dir = UnityEngine.Random.Range(0, 359);
			float spd = UnityEngine.Random.Range(10f, 20f);
			SetVelocity(dir, spd);

			// 徐々に小さくなりながら移動する
			while (ScaleX > 0.01f) 
			{
				// From a scale of 1 this takes 90 steps, since 0.95^90 is just under 0.01.
				yield return new WaitForSeconds(0.01f);

				MulScale(0.95f);
				MulVelocity(0.95f);

			}

			DestroyObj();

		}


		void Update () {
		
		}
	}
