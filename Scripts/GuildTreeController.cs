/*
 * Drives the guild holy tree panel: tree level, maturity bar, stored fruit and remaining
 * waterings, plus watering with gold or silver, picking fruit and upgrading the tree. Open takes
 * the tree DTO, draws it, selects silver and starts a listener for three notify types, which
 * ExcuteDto applies to the same _treeDto before redrawing. SetDate loads the two growth configs
 * that OnGold, OnSilver, OnWater and OnHolyTreeGrowth read, so it must run before them. Effects
 * are hidden again by Invoke timers, and OnClose stops the listener.
 */
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
	
	public class GuildTreeController : MonoBehaviour,IDtoListenerExcute {
		public UILabel treeLvLabel;
		public UILabel silverlbl;
		public UILabel goldlbl;
		public UILabel timeslbl;
		public UILabel tipslbl;
		public UILabel rewardlbl;
		public UILabel seedlbl;
		public UISlicedSprite ExpBarSprite;
		public UILabel ExpLal;
		public UICheckbox goldCheckbox;
		public UICheckbox silverCheckbox;
		public UIButton UpgradeButton;
		public UILabel clickTipslbl;
		public GameObject treeSprite;
		public GameObject effect_mature;
		public GameObject effect_collection;
		public GameObject effect_currMaturity;

		/// <summary>
		/// Shared tree state; notifications and request callbacks edit it in place instead of
		/// fetching it again.
		/// </summary>
		private com.obrevel.xy.modules.guild.dto.GuildHolyTreeDto _treeDto;
		/// <summary>
		/// Growth configs stored under keys 1 and 2 in DataCache, the same codes OnWater sends as
		/// _type.
		/// </summary>
		private com.obrevel.xy.modules.guild.data.GuildHolyTreeGrowth _gold;
		private com.obrevel.xy.modules.guild.data.GuildHolyTreeGrowth _silver;
		
		//1代表金币 2代表铜币
		private int _type;
		/// <summary>
		/// Created once by startNotifyListener and cleared by stopNotifyListener, so reopening
		/// after OnClose starts a fresh listener.
		/// </summary>
		private MultipleNotifyListener _listener;
		
		public void Open(com.obrevel.xy.modules.guild.dto.GuildHolyTreeDto dto) {
			// The upgrade button is shown only when the player's guild position allows tree
			// upgrades and the current level has a positive upgrade cost.
			NGUITools.SetActiveSelf(UpgradeButton.gameObject,GuildModel.Instance.getSelf().playerPosition.isHolyTreeUpGrade == 1 && dto.treeId.assets > 0);
			this.SetDate(dto);
			// Runs after SetDate because it reads _gold and _silver, which SetDate loads; it makes
			// silver the default choice.
			this.OnSilver();
			this.startNotifyListener();
		}
		
		private void SetDate(com.obrevel.xy.modules.guild.dto.GuildHolyTreeDto dto) {
			_treeDto = dto;
			this.upDateExp();
			this.setSeed();
			// The count line shows the remaining waterings against the VIP maximum; the tip fills
			// its first placeholder from static config entry 1308 and its second from the VIP
			// restore count.
			this.timeslbl.text=AppUtils.toText(I18nMessagesManager.gettext("次数：[1eff38]{}/{}[-]"),this._treeDto.waterCount.ToString(), PlayerModel.Instance.GetVip().vip.maxWaterCount.ToString());
			this.tipslbl.text=AppUtils.toText(I18nMessagesManager.gettext("(每天{}点恢复{}次)"),AppUtils.GetStaticConfigValue(1308, 0).ToString(),PlayerModel.Instance.GetVip().vip.restoreWaterCount.ToString());
			
			this._gold=DataCache.getDtoByCls<com.obrevel.xy.modules.guild.data.GuildHolyTreeGrowth>(1);
			// Written without colour here; OnGold and OnSilver rewrite both labels with the
			// selection colours.
			this.goldlbl.text=I18nMessagesManager.gettext("消耗元宝 ")+ this._gold.consume.ToString();
			
			this._silver=DataCache.getDtoByCls<com.obrevel.xy.modules.guild.data.GuildHolyTreeGrowth>(2);
			this.silverlbl.text=I18nMessagesManager.gettext("消耗铜贝 ") + this._silver.consume.ToString();
		}
		
		private void setSeed() {
			this.seedlbl.text = "x" + this._treeDto.fruitCount;
			// The mature effect and the click hint both follow whether any fruit is stored.
			this.effect_mature.SetActive(_treeDto.fruitCount > 0);
			if(this._treeDto.fruitCount > 0) {
				this.clickTipslbl.text = I18nMessagesManager.gettext("点击圣树进行采集");
			} else {
				this.clickTipslbl.text = I18nMessagesManager.gettext("圣树还没有成熟");
			}
		}
		
		/**
     * 开启通知监听
     */
		private void startNotifyListener() {
			// The null guard lets repeated Open calls reuse the running listener.
			if(_listener == null) {
				 _listener = new MultipleNotifyListener();
				this._listener.AddNotify(typeof(com.obrevel.xy.modules.guild.dto.GuildHolyTreeUpGradeNotify));
				this._listener.AddNotify(typeof(com.obrevel.xy.modules.guild.dto.GuildHolyTreeMatureNotify));
				this._listener.AddNotify(typeof(com.obrevel.xy.modules.guild.dto.GuildHolytreeNofity));
				this._listener.Start(this);
			}
		}
		
		/**
     * 停止通知监听
     */
		private void stopNotifyListener() {
			if(_listener != null) {
				_listener.Stop();
				_listener = null;
			}
		}
		
		/// <summary>
		/// Called by the listener for each notify: an upgrade sets the new grade and reloads the
		/// panel, a mature notify adds fruit, and a maturity notify updates the bar.
		/// </summary>
		public void ExcuteDto(object dto) {
			if(dto is com.obrevel.xy.modules.guild.dto.GuildHolyTreeUpGradeNotify) {
				TipManager.AddGreenTip(I18nMessagesManager.gettext("圣树升级"));
				
				com.obrevel.xy.modules.guild.dto.GuildHolyTreeUpGradeNotify data = dto as com.obrevel.xy.modules.guild.dto.GuildHolyTreeUpGradeNotify;
				this._treeDto.treeGrade = data.newGrade;
				this._treeDto.treeId = null;
				this._treeDto.currMaturity = 0;
				
				this.SetDate(this._treeDto);
				
				// Reapplies whichever currency is checked, because SetDate has just reset both
				// cost labels to plain text.
				if(this.goldCheckbox.isChecked) {
					this.OnGold();
				} else if(this.silverCheckbox.isChecked) {
					this.OnSilver();
				}
			} else if(dto is com.obrevel.xy.modules.guild.dto.GuildHolyTreeMatureNotify) {
				this._treeDto.fruitCount += (dto as com.obrevel.xy.modules.guild.dto.GuildHolyTreeMatureNotify).addFruitCount;
				//已经达到最大时
				if(this._treeDto.fruitCount > this._treeDto.treeId.storageFruitCount) {
					this._treeDto.fruitCount = this._treeDto.treeId.storageFruitCount;
				}
				this.setSeed();
			} else if(dto is com.obrevel.xy.modules.guild.dto.GuildHolytreeNofity) {
				this._treeDto.currMaturity = (dto as com.obrevel.xy.modules.guild.dto.GuildHolytreeNofity).currMaturity;
				this.ExpLal.text = AppUtils.toText("{}/{}", string.Empty + this._treeDto.currMaturity, string.Empty + this._treeDto.treeId.maturity);
				this.upDateExp();
			}
		}
		
		/// <summary>
		/// Bar width is px = 246 * currMaturity / maturity in float, capped at 246: 60 of 120 gives
		/// 123. A zero width hides the sprite rather than scaling it to nothing.
		/// </summary>
		private void upDateExp() {
			this.treeLvLabel.text="Lv" + this._treeDto.treeGrade;
			float all = 246;
			this.ExpLal.text = AppUtils.toText("{}/{}", string.Empty + this._treeDto.currMaturity, string.Empty + this._treeDto.treeId.maturity);
			float px = all * this._treeDto.currMaturity / this._treeDto.treeId.maturity;
			if(px > all) {
				px = all;
			}
			if(px == 0) {
				ExpBarSprite.gameObject.SetActive(false);
			} else {
				ExpBarSprite.gameObject.SetActive(true);
				ExpBarSprite.transform.localScale = new Vector3(px, 22, 1f);
			}
		}
		
		/**
     * 使用铜币
     */
		private void OnSilver() {
			// Unchecks gold and resets its label to white before highlighting silver; OnSilver and
			// OnGold keep the two checkboxes exclusive.
			if(this.goldCheckbox.isChecked) {
				this.goldCheckbox.isChecked = false;
				this.goldlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("消耗元宝 ") + this._gold.consume.ToString(), "FFFFFF");
			}
			this.silverCheckbox.isChecked = true;
			this.silverlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("消耗铜贝 ") + this._silver.consume.ToString(), "1eff38");
			
			// Rewards grow linearly with player grade, factor1 * grade + factor2: factors 10 and
			// 50 at grade 30 give 350.
			int playerExp = this._silver.playerExpFactor1 * PlayerModel.Instance.GetPlayer().grade + this._silver.playerExpFactor2;
			int petExp = this._silver.petExpFactor1 * PlayerModel.Instance.GetPlayer().grade + this._silver.petExpFactor2;
			if(this._silver.treeMaturity > 0) {
				// This line replaces rewardlbl's text; the lines below append to it.
				this.rewardlbl.text = AppUtils.toText(I18nMessagesManager.gettext("成熟度 [1eff38]+{}[-]\n"), this._silver.treeMaturity.ToString());
			}
			if(playerExp > 0) {
				this.rewardlbl.text += AppUtils.toText(I18nMessagesManager.gettext("人物经验 [1eff38]+{}[-]\n"), playerExp.ToString());
			}
			if(petExp > 0) {
				this.rewardlbl.text += AppUtils.toText(I18nMessagesManager.gettext("妖灵经验 [1eff38]+{}[-]\n"), petExp.ToString());
			}
			if(this._silver.contribution > 0) {
				this.rewardlbl.text += AppUtils.toText(I18nMessagesManager.gettext("帮会贡献 [1eff38]+{}[-]"), this._silver.contribution.ToString());
			}
		}
		
		/**
     * 使用元宝
     */
		private void OnGold() {
			// Mirrors OnSilver with gold and silver swapped.
			if(this.silverCheckbox.isChecked) {
				this.silverCheckbox.isChecked = false;
				this.silverlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("消耗铜贝 ") + this._silver.consume.ToString(), "FFFFFF");
			}
			this.goldCheckbox.isChecked = true;
			this.goldlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("消耗元宝 ") + this._gold.consume.ToString(), "1eff38");
			
			int playerExp = this._gold.playerExpFactor1 * PlayerModel.Instance.GetPlayer().grade + this._gold.playerExpFactor2;
			int petExp = this._gold.petExpFactor1 * PlayerModel.Instance.GetPlayer().grade + this._gold.petExpFactor2;
			if(this._gold.treeMaturity > 0) {
				this.rewardlbl.text = AppUtils.toText(I18nMessagesManager.gettext("成熟度 [1eff38]+{}[-]\n"), this._gold.treeMaturity.ToString());
			}
			if(playerExp > 0) {
				this.rewardlbl.text += AppUtils.toText(I18nMessagesManager.gettext("人物经验 [1eff38]+{}[-]\n"), playerExp.ToString());
			}
			if(petExp > 0) {
				this.rewardlbl.text += AppUtils.toText(I18nMessagesManager.gettext("妖灵经验 [1eff38]+{}[-]\n"), petExp.ToString());
			}
			if(this._gold.contribution > 0) {
				this.rewardlbl.text += AppUtils.toText(I18nMessagesManager.gettext("帮会贡献 [1eff38]+{}[-]"), this._gold.contribution.ToString());
			}
		}
		
		private void OnWater() {
			// Stops here when no waterings remain, before any cost check or request.
			if(this._treeDto.waterCount <= 0) {
				TipManager.AddRedTip(I18nMessagesManager.gettext("您今天已经浇灌过了!"));
				return;
			}
			// Reset first, so OnHolyTreeGrowth grants reward tips only for a code actually sent.
			this._type = 0;
			if (this.goldCheckbox.isChecked) {
				// Each path sends the request only when its currency check accepts the configured
				// cost.
				if (AppUtils.CheckGoldPass(this._gold.consume, true)) {
					this._type = 1;
					ServiceRequestAction.requestServer(GuildService.holyTreeGrowth(this._type), I18nMessagesManager.gettext("圣树浇灌"), this.OnHolyTreeGrowth);
				}
			} else if (this.silverCheckbox.isChecked && AppUtils.CheckSilverPass(this._silver.consume, null)) {
				this._type = 2;
				ServiceRequestAction.requestServer(GuildService.holyTreeGrowth(this._type), I18nMessagesManager.gettext("圣树浇灌"), this.OnHolyTreeGrowth);
			}
		}
		
		private void OnHolyTreeGrowth(GeneralResponse e) {
			// The count is lowered locally, not read from the response, and clamped at zero.
			this._treeDto.waterCount --;
			if (this._treeDto.waterCount < 0) {
				this._treeDto.waterCount = 0;
			}
			this.timeslbl.text = AppUtils.toText(I18nMessagesManager.gettext("次数：[1eff38]{}/{}[-]"), this._treeDto.waterCount.ToString(), AppUtils.GetStaticConfigValue(1307, 0).ToString());
			float all = 246;
			// Same bar formula as upDateExp; subtracting 123, half of 246, maps 0..246 to
			// -123..123, so 30 of 120 gives 61.5 - 123 = -61.5.
			float px = all * this._treeDto.currMaturity / this._treeDto.treeId.maturity;
			// Reused to hide the collection effect, re-enable the tree collider and cancel pending
			// invokes.
			this.OnCollectionComplete();
			effect_currMaturity.SetActive(true);
			effect_currMaturity.transform.localPosition = new Vector3(px - 123, effect_currMaturity.transform.localPosition.y, effect_currMaturity.transform.localPosition.z);
			
			// Cancelling first means repeated waterings restart the 0.8 s timer that hides the
			// marker.
			this.CancelInvoke();
			this.Invoke("OnHolyTreeGrowthUpComplete", 0.8f);
			
			if (this._type == 1) {
				int playerExp = this._gold.playerExpFactor1 * PlayerModel.Instance.GetPlayer().grade + this._gold.playerExpFactor2;
				int petExp = this._gold.petExpFactor1 * PlayerModel.Instance.GetPlayer().grade + this._gold.petExpFactor2;
				if(this._gold.treeMaturity > 0) {
					// Adds to playerMaturity; the bar's currMaturity changes only through the
					// maturity notify in ExcuteDto.
					this._treeDto.playerMaturity += this._gold.treeMaturity;
					TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得成熟度:{}"),this._gold.treeMaturity.ToString()));
				}
				if(playerExp > 0) {
					TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得人物经验:{}"),playerExp.ToString()));
				}
				if(petExp > 0) {
					TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得妖灵经验:{}"),petExp.ToString()));
				}
				if(this._gold.contribution > 0) {
					TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得帮会贡献:{}"),this._gold.contribution.ToString()));
				}
			} else if (this._type == 2) {
				int playerExp = this._silver.playerExpFactor1 * PlayerModel.Instance.GetPlayer().grade + this._silver.playerExpFactor2;
				int petExp = this._silver.petExpFactor1 * PlayerModel.Instance.GetPlayer().grade + this._silver.petExpFactor2;
				if(this._silver.treeMaturity > 0) {
					this._treeDto.playerMaturity += this._silver.treeMaturity;
					TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得成熟度:{}"),this._silver.treeMaturity.ToString()));
				}
				if(playerExp > 0) {
					TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得人物经验:{}"),playerExp.ToString()));
				}
				if(petExp > 0) {
					TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得妖灵经验:{}"),petExp.ToString()));
				}
				if(this._silver.contribution > 0) {
					TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得帮会贡献:{}"),this._silver.contribution.ToString()));
				}
			}
			this.setSeed();
		}
		
		private void OnHolyTreeGrowthUpComplete() {
			effect_currMaturity.SetActive(false);
			this.CancelInvoke();
		}
		
		private void OnPickFruit() {
			// Nothing happens when no fruit is stored.
			if(this._treeDto.fruitCount > 0) {
				string txt = I18nMessagesManager.gettext("本次采摘将获得");
				// Each preview amount is fruitCount times a per-fruit multiplier from static
				// config: 4 fruit at 25 gives 100. The lambdas capture these values, so the
				// success tips repeat the preview amounts.
				int playerExp = this._treeDto.fruitCount * AppUtils.GetStaticConfigValue(1309, 0);
				if(playerExp > 0) {
					txt += AppUtils.toText(I18nMessagesManager.gettext("{}人物经验,"), playerExp.ToString());
				}
				
				int petExp = this._treeDto.fruitCount * AppUtils.GetStaticConfigValue(1310, 0);
				if(petExp > 0) {
					txt += AppUtils.toText(I18nMessagesManager.gettext("{}妖灵经验,"), petExp.ToString());
				}
				
				int assets = this._treeDto.fruitCount * AppUtils.GetStaticConfigValue(1311, 0);
				if(assets > 0) {
					txt += AppUtils.toText(I18nMessagesManager.gettext("{}帮会资金,"), assets.ToString());
				}
				
				int contrubution = this._treeDto.fruitCount * AppUtils.GetStaticConfigValue(1312, 0);
				if(contrubution > 0) {
					txt += AppUtils.toText(I18nMessagesManager.gettext("{}帮会贡献,"), contrubution.ToString());
				}
				txt += I18nMessagesManager.gettext("是否采摘？");

				WindowManager.openConfirmWindowUserDefault(txt, I18nMessagesManager.gettext("采摘"), () => {
					// The collider stays off until OnCollectionComplete runs after 1.5 s, so the
					// tree can't be clicked in between.
					this.treeSprite.GetComponent<BoxCollider>().enabled = false;
					OnHolyTreeGrowthUpComplete();
					effect_collection.SetActive(true);
					this.Invoke("OnCollectionComplete", 1.5f);
					ServiceRequestAction.requestServer(GuildService.pickFruit(), I18nMessagesManager.gettext("摘果子"), (e) => {
						if(playerExp > 0) {
							TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得人物经验:{}"),playerExp.ToString()));
						}
						if(petExp > 0) {
							TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得妖灵经验:{}"),petExp.ToString()));
						}
						if(assets > 0) {
							TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得帮会资金:{}"),assets.ToString()));
						}
						if(contrubution > 0) {
							TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("获得帮会贡献:{}"),contrubution.ToString()));
						}							
						// Fruit is set to zero locally once the pick response arrives.
						this._treeDto.fruitCount = 0;
						this.setSeed();
					});
				}, I18nMessagesManager.gettext("取消"));
			}
		}
		
		/// <summary>
		/// Also called from OnHolyTreeGrowth; its CancelInvoke clears every pending Invoke on this
		/// component, including the marker timer.
		/// </summary>
		private void OnCollectionComplete() {
			effect_collection.SetActive(false);
			this.treeSprite.GetComponent<BoxCollider>().enabled = true;
			CancelInvoke();
		}
		
		/**
	 * 升级圣树
	 */
		private void OnUpgrade() {
			string tips;
			// The cost shows red unless assets exceed it, while the confirm check below sends when
			// assets are at least the cost: assets 500 against cost 500 gives red text but still
			// sends.
			if(((com.obrevel.xy.modules.guild.dto.GuildBaseDto)GuildModel.Instance.getMyGuildInfo()).assets > _treeDto.treeId.assets) {
				tips = AppUtils.toText(I18nMessagesManager.gettext("升级圣树需要{}帮会资金,您现在拥有{}帮会资金"), _treeDto.treeId.assets.ToString(), ((com.obrevel.xy.modules.guild.dto.GuildBaseDto)GuildModel.Instance.getMyGuildInfo()).assets.ToString());
			}else{
				tips = AppUtils.toText(I18nMessagesManager.gettext("升级圣树需要[FF0000]{}[-]帮会资金,您现在拥有{}帮会资金"), _treeDto.treeId.assets.ToString(), ((com.obrevel.xy.modules.guild.dto.GuildBaseDto)GuildModel.Instance.getMyGuildInfo()).assets.ToString());
			}
			
			WindowManager.openConfirmWindowUserDefault(tips, I18nMessagesManager.gettext("升级"), () => {
				// Assets are read again when the player confirms, not taken from the dialog text.
				if(((com.obrevel.xy.modules.guild.dto.GuildBaseDto)GuildModel.Instance.getMyGuildInfo()).assets >= _treeDto.treeId.assets){
					// No callback is given; the new level arrives through the upgrade notify
					// handled in ExcuteDto.
					ServiceRequestAction.requestServer(GuildService.holyTreeUpGrade(), I18nMessagesManager.gettext("圣树升级"));
				}else{
					TipManager.AddGreenTip(I18nMessagesManager.gettext("帮会资金不足"));
				}
				
			}, I18nMessagesManager.gettext("取消"));
		}
		
		private void OnShowHelp() {
			AppUtils.ShowHelpWindow(18, 0);
		}
		
		private void OnClose() {
			// The listener is stopped before the panel closes, so notifications no longer reach
			// it.
			this.stopNotifyListener();
			ProxyGuildModule.CloseTree();
		}
	}
